// Stand-in for the e-conomic accounting service client: a session holds, in memory, the debtors
// and creditors created or updated through it, their groups, currencies and payment terms, so
// the calls made against it behave like the service's own; nothing leaves the process.
using System;
using System.Collections.Generic;
using System.Linq;
using Economic.Api.Data;

namespace Economic.Api.Data
{
    public interface IDebtorData
    {
        string Number { get; }
        string Name { get; set; }
        IDebtorGroup DebtorGroup { get; set; }
        string Address { get; set; }
        string Email { get; set; }
        string City { get; set; }
        string Country { get; set; }
        string CINumber { get; set; }
        string PostalCode { get; set; }
        ICurrency Currency { get; set; }
        ITermOfPayment TermOfPayment { get; set; }
        VatZone VatZone { get; set; }
    }

    public interface ICreditorData
    {
        string Number { get; }
        string Name { get; set; }
        ICreditorGroup CreditorGroup { get; set; }
        string Address { get; set; }
        string Email { get; set; }
        string City { get; set; }
        string Country { get; set; }
        string CINumber { get; set; }
        string PostalCode { get; set; }
        ICurrency Currency { get; set; }
        ITermOfPayment TermOfPayment { get; set; }
        VatZone VatZone { get; set; }
    }
}

namespace Economic.Api
{
    public enum VatZone { HomeCountry, EU, Abroad }

    public interface IDebtor : IDebtorData { }
    public interface ICreditor : ICreditorData { }
    public interface IDebtorGroup { int Number { get; } string Name { get; } }
    public interface ICreditorGroup { int Number { get; } string Name { get; } }
    public interface ICurrency { string Code { get; } }
    public interface ITermOfPayment { string Name { get; } }

    internal class Party : IDebtor, ICreditor
    {
        public string Number { get; set; }
        public string Name { get; set; }
        public IDebtorGroup DebtorGroup { get; set; }
        public ICreditorGroup CreditorGroup { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string CINumber { get; set; }
        public string PostalCode { get; set; }
        public ICurrency Currency { get; set; }
        public ITermOfPayment TermOfPayment { get; set; }
        public VatZone VatZone { get; set; }

        internal Party Copy() { return (Party)MemberwiseClone(); }
    }

    internal class Group : IDebtorGroup, ICreditorGroup
    {
        public int Number { get; set; }
        public string Name { get; set; }
    }

    internal class Currency : ICurrency { public string Code { get; set; } }
    internal class TermOfPayment : ITermOfPayment { public string Name { get; set; } }

    public class EconomicSession
    {
        private string token;
        internal readonly List<Party> debtors = new List<Party>();
        internal readonly List<Party> creditors = new List<Party>();
        /// <summary>
        /// Here debtors and creditors share one fixed group, number 1 named "Default", which both
        /// GetAll calls return, unlike the e-conomic service, which returns the groups set up on
        /// the agreement.
        /// </summary>
        internal readonly List<Group> groups = new List<Group> { new Group { Number = 1, Name = "Default" } };
        /// <summary>
        /// Currencies and terms start empty here, so on a new session CurrencyUtil.FindByCode gives
        /// null and TermOfPaymentUtil.FindByName an empty array, unlike the e-conomic service,
        /// which finds those set up on the agreement.
        /// </summary>
        internal readonly List<Currency> currencies = new List<Currency>();
        internal readonly List<TermOfPayment> terms = new List<TermOfPayment>();

        public EconomicSession()
        {
            Debtor = new DebtorUtil(this);
            DebtorGroup = new DebtorGroupUtil(this);
            DebtorData = new DebtorDataUtil();
            Creditor = new CreditorUtil(this);
            CreditorGroup = new CreditorGroupUtil(this);
            CreditorData = new CreditorDataUtil();
            Currency = new CurrencyUtil(this);
            TermOfPayment = new TermOfPaymentUtil(this);
        }

        public int Timeout { get; set; }
        public DebtorUtil Debtor { get; private set; }
        public DebtorGroupUtil DebtorGroup { get; private set; }
        public DebtorDataUtil DebtorData { get; private set; }
        public CreditorUtil Creditor { get; private set; }
        public CreditorGroupUtil CreditorGroup { get; private set; }
        public CreditorDataUtil CreditorData { get; private set; }
        public CurrencyUtil Currency { get; private set; }
        public TermOfPaymentUtil TermOfPayment { get; private set; }

        /// <summary>Opens the session for the agreement and returns its token.</summary>
        public string ConnectAsAdministrator(int agreementNumber, string userName, string password, int clientAgreementNumber)
        {
            // Any non-empty user name and password are accepted here and the agreement numbers are
            // not checked, unlike the e-conomic service, which refuses credentials it does not
            // know.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                throw new InvalidOperationException("Invalid user or password.");
            token = agreementNumber + ":" + clientAgreementNumber + ":" + Guid.NewGuid().ToString("N");
            return token;
        }

        public void Disconnect()
        {
            token = null;
        }

        internal void Connected()
        {
            if (token == null) throw new InvalidOperationException("The session is not connected.");
        }
    }

    public class DebtorUtil
    {
        private readonly EconomicSession session;
        internal DebtorUtil(EconomicSession session) { this.session = session; }

        public int GetNextAvailableNumber()
        {
            session.Connected();
            return session.debtors.Select(d => int.TryParse(d.Number, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        }

        public IDebtor CreateFromData(IDebtorData data)
        {
            session.Connected();
            Party debtor = ((Party)data).Copy();
            session.debtors.Add(debtor);
            return debtor;
        }

        public void UpdateFromData(IDebtorData data)
        {
            session.Connected();
            int i = session.debtors.FindIndex(d => d.Number == data.Number);
            if (i >= 0) session.debtors[i] = ((Party)data).Copy();
        }

        public IDebtor[] FindByName(string name) { session.Connected(); return session.debtors.Where(d => d.Name == name).ToArray(); }
        public IDebtor FindByNumber(string number) { session.Connected(); return session.debtors.FirstOrDefault(d => d.Number == number); }
    }

    public class CreditorUtil
    {
        private readonly EconomicSession session;
        internal CreditorUtil(EconomicSession session) { this.session = session; }

        public int GetNextAvailableNumber()
        {
            session.Connected();
            return session.creditors.Select(c => int.TryParse(c.Number, out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1;
        }

        public ICreditor CreateFromData(ICreditorData data)
        {
            session.Connected();
            Party creditor = ((Party)data).Copy();
            session.creditors.Add(creditor);
            return creditor;
        }

        public void UpdateFromData(ICreditorData data)
        {
            session.Connected();
            int i = session.creditors.FindIndex(c => c.Number == data.Number);
            if (i >= 0) session.creditors[i] = ((Party)data).Copy();
        }

        public ICreditor[] FindByName(string name) { session.Connected(); return session.creditors.Where(c => c.Name == name).ToArray(); }
        public ICreditor FindByNumber(string number) { session.Connected(); return session.creditors.FirstOrDefault(c => c.Number == number); }
    }

    public class DebtorGroupUtil
    {
        private readonly EconomicSession session;
        internal DebtorGroupUtil(EconomicSession session) { this.session = session; }

        public IDebtorGroup[] GetAll() { session.Connected(); return session.groups.ToArray(); }
    }

    public class CreditorGroupUtil
    {
        private readonly EconomicSession session;
        internal CreditorGroupUtil(EconomicSession session) { this.session = session; }

        public ICreditorGroup[] GetAll() { session.Connected(); return session.groups.ToArray(); }
    }

    public class DebtorDataUtil
    {
        public IDebtorData Create(string number, IDebtorGroup debtorGroup, string name, VatZone vatZone)
        {
            return new Party { Number = number, DebtorGroup = debtorGroup, Name = name, VatZone = vatZone };
        }
    }

    public class CreditorDataUtil
    {
        public ICreditorData Create(string number, ICreditorGroup creditorGroup, string name, VatZone vatZone)
        {
            return new Party { Number = number, CreditorGroup = creditorGroup, Name = name, VatZone = vatZone };
        }
    }

    public class CurrencyUtil
    {
        private readonly EconomicSession session;
        internal CurrencyUtil(EconomicSession session) { this.session = session; }

        public ICurrency FindByCode(string code) { session.Connected(); return session.currencies.FirstOrDefault(c => c.Code == code); }
    }

    public class TermOfPaymentUtil
    {
        private readonly EconomicSession session;
        internal TermOfPaymentUtil(EconomicSession session) { this.session = session; }

        public ITermOfPayment[] FindByName(string name) { session.Connected(); return session.terms.Where(t => t.Name == name).ToArray(); }
    }
}
