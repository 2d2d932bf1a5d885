/*
 * Holds one product record as a flat set of typed fields and tracks edits to it for the
 * persistence layer in BusinessObject. Each persistent property setter writes its backing field
 * only when the new value differs, then reports the property name to ChangePersistenceState with
 * PersistenceStateEnum.Modified; the setters of PRODCOD and PRODTIP also raise IsKeyChanged. Both
 * constructors assign fields directly, so building an instance records no modification, while Copy
 * goes through the setters and records one entry for each field whose value actually changes.
 * Equals and GetHashCode use only PRODCOD and PRODTIP. The six trailing properties are not
 * tracked, not set by the constructors and not copied by Copy.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

using EvilAttributes;

using VelvoRia.Core;
using VelvoRia.Utils;

namespace VelvoRia.Core.Promotora
{
   /// <summary>
   /// IsReference = true makes DataContractSerializer write each Producto once per graph and emit
   /// references for later occurrences, so a product shared by several parents stays a single
   /// object after deserialization and cycles do not recurse forever.
   /// </summary>
   [DataContract(IsReference = true)]
	public class Producto : BusinessObject
	{
        /// <summary>
        /// Backing field for PRODCOD, one half of the identity used by Equals and GetHashCode; it
        /// must not be null when either of those runs, because both call methods on it.
        /// </summary>
        private  string  pRODCOD ;
        /// <summary>
        /// Backing field for PRODTIP, the other half of the identity; the same non-null
        /// precondition as pRODCOD applies.
        /// </summary>
        private  string  pRODTIP ;
        /// <summary>
        /// String fields start as string.Empty in the parameterless constructor; the validation
        /// attributes on their properties cap most of these at one character.
        /// </summary>
        private  string  pRODCARATI ;
        private  string  pRODCARDUP ;
        private  string  pRODCARJAR ;
        private  string  pRODCARNOR ;
        /// <summary>
        /// Integer fields start at 0; their properties declare a two-digit bound that the setters
        /// do not enforce.
        /// </summary>
        private  int  pRODCARNDO ;
        private  int  pRODCARNSU ;
        private  int  pRODCARNBA ;
        private  int  pRODCARNAS ;
        private  int  pRODCARNTE ;
        private  int  pRODCARNTN ;
        /// <summary>
        /// Decimal fields start at 0; their setters compare by numeric value, so a change in scale
        /// alone is not treated as a change.
        /// </summary>
        private  decimal  pRODCARMCO ;
        private  decimal  pRODCARMOF ;
        private decimal pRODCARMSA;
        private  decimal  pRODCARMCM ;
        private  decimal  pRODCARMDE ;
        private  decimal  pRODCARMTE ;
        private  decimal  pRODCARSBR ;
        private  int  pRODCARNSC ;
        private  string  pRODCARTCH ;
        private  decimal  pRODCARSJA ;
        private  decimal  pRODCARSPA ;
        private  decimal  pRODCARSAP ;
        private  decimal  pRODCARLAR ;
        private  decimal  pRODCARANC ;
        /// <summary>
        /// Declared with long rather than int, so it can hold values beyond Int32.MaxValue; its
        /// property declares a bound of 10 digits.
        /// </summary>
        private  long  pRODRES ;
        /// <summary>
        /// Each of pRODRES, pRODCTT, pRODENT, pRODESC and pRODALQ is declared directly before a
        /// DateTime field with the same prefix and FEC suffix; all of these dates start at
        /// DateUtil.MinValue.
        /// </summary>
        private  DateTime  pRODRESFEC ;
        private  string  pRODCTT ;
        private  DateTime  pRODCTTFEC ;
        private  string  pRODENT ;
        private  DateTime  pRODENTFEC ;
        private  string  pRODESC ;
        private  DateTime  pRODESCFEC ;
        private  string  pRODALQ ;
        private  DateTime  pRODALQFEC ;
        private  string  pRODCODPPV ;
        private  string  pRODCODPSE ;
        /// <summary>
        /// Decimal amounts in this block carry a declared bound of 17 on their properties; decimal
        /// itself holds up to 28 or 29 significant digits, so the type does not enforce that bound.
        /// </summary>
        private  decimal  pRODTAS ;
        private  string  pRODPMC ;
        private  decimal  pRODPVP ;
        private  decimal  pRODMCON ;
        private  decimal  pRODMUTI ;
        private  decimal  pRODCPAR ;
        private  decimal  pRODHIP ;
        private  decimal  pRODAMO ;
        private  string  pRODPAMO ;
        private  int  pRODAAMO ;
        private  string  pRODTAMO ;
        private  decimal  pRODINTE ;
        private  string  pRODIVA ;
        private  decimal  pRODITP ;
        private  string  pRODBANCOD ;
        private  string  pRODAGECOD ;
        private  string  pRODNPRES ;
        private  string  pRODOBS ;
        private  string  pRODPORTAL ;
        private  string  pRODPLANTA ;
        private  string  pRODPISO ;
        private  int  pRODBLOQUE ;
        private  decimal  pRODPVALQ ;
        private  string  pRODNREG ;
        private  string  pRODDIR ;
        private  long  pRODCP ;
        private  decimal  pROMEPHIP ;
        private  decimal  pRODINV ;
        private  string  pRODT ;
        private  string  pRODINMC ;
        /// <summary>
        /// uLLINEX and iNMSN follow the same scheme as the other fields; their properties report
        /// the upper-case names ULLINEX and INMSN to ChangePersistenceState.
        /// </summary>
        private  int  uLLINEX ;
        private  string  iNMSN ;
        private  string  pRODPREDIO ;
        private  decimal  pRODSEC ;
        private  string  zONCOD ;
        private  decimal  sUPERFICIETECHOMETROCUADRADO ;
        private  int  nUMEROGARAJES ;
        private  int  nUMEROTRASTEROS ;
        private  decimal  sUPERFICIEGARAJEM2 ;
        private  int  cOMBOPAISAJECODIGO ;
        private  int  cOMBOTIPOSSUELOCODIGO ;
        private  int  cOMBOTIPOSPISCINACODIGO ;
        private  int  cOMBOTIPOSJARDINCODIGO ;
        private  int  aIREACONDICIONADO ;
        private  int  cALEFACCION ;
        private  int  pORTEROAUTOMATICO ;
        private  int  pUERTABLINDADA ;
        private  int  aSCENSOR ;
        /// <summary>
        /// Date fields in this block start at DateUtil.MinValue like every other DateTime field of
        /// the class, and none of their properties carries a validation attribute.
        /// </summary>
        private  DateTime  fECHAVENTAINMOBILIARIA ;
        private  DateTime  fECHAALQUILERINMOBILIARIA ;
        private  string  vENTAALQUILER ;
        private  string  cAPTADOR ;
        private  DateTime  fECHACAPTACION ;
        private  DateTime  fECHAFIRMAACUERDO ;
        private  string  eXCLUSIVA ;
        private  string  eSTADO ;
        private  DateTime  fECHACARTELVENTACOLOCADO ;
        private  decimal  pRECIONETOPROPIETARIO ;
        private  decimal  iMPORTECOMISION ;
        private  decimal  pORCENTAJECOMISION ;
        private  decimal  gASTOSIBI ;
        private  decimal  gASTOSCOMUNIDADPORMES ;
        private  int  aÑOSFINCA ;
        private  int  aÑOREHABILITACION ;
        private  string  cARGASPROPIEDAD ;
        /// <summary>
        /// cLTCOD is a plain int field with no link to any other object in this class; its property
        /// declares a bound of 5 digits.
        /// </summary>
        private  int  cLTCOD ;
        private  DateTime  fECHACREACION ;
        private  int  cOMBOESTADOBIENCODIGO ;
        private  decimal  vALORREPOSICION ;
        private  decimal  vALORVENTARAPIDA ;
        private  decimal  vALORCOMERCIAL ;
        private  DateTime  fECHATASACION ;
        private  string  oBSERVACIONESTASADOR ;
        private  decimal  pRECIOBASE ;
        /// <summary>
        /// pRODBAJFEC and the three decimals that follow are the last fields in the constructors
        /// and in Copy; a new field must be added to the declarations, both constructors, a
        /// property and Copy to behave like these.
        /// </summary>
        private  DateTime  pRODBAJFEC ;
        private  decimal  pRODPVBA ;
        private  decimal  pRODPVMU ;
        private  decimal  pRODPVOC ;
		#region --- Constructor

		/// <summary>
		/// Gives every persistent field a defined starting value, so no string is null afterwards
		/// and Equals and GetHashCode work at once. For example, two freshly built instances both
		/// have PRODCOD and PRODTIP equal to string.Empty, so they compare equal and share a hash
		/// code. Fields are written directly rather than through properties, so construction itself
		/// makes no ChangePersistenceState calls and leaves IsKeyChanged untouched.
		/// </summary>
		public Producto()
		{
            // Empty rather than null keys keep Equals and GetHashCode from throwing on a new
            // instance, even though an empty PRODCOD would still fail the ValidateNotBlankString
            // rule on its property.
            pRODCOD = string.Empty;
            pRODTIP = string.Empty;
            pRODCARATI = string.Empty;
            pRODCARDUP = string.Empty;
            pRODCARJAR = string.Empty;
            pRODCARNOR = string.Empty;
            pRODCARNDO = 0;
            pRODCARNSU = 0;
            pRODCARNBA = 0;
            pRODCARNAS = 0;
            pRODCARNTE = 0;
            pRODCARNTN = 0;
            pRODCARMCO = 0;
            pRODCARMOF = 0;
            pRODCARMSA = 0;
            pRODCARMCM = 0;
            pRODCARMDE = 0;
            pRODCARMTE = 0;
            pRODCARSBR = 0;
            pRODCARNSC = 0;
            pRODCARTCH = string.Empty;
            pRODCARSJA = 0;
            pRODCARSPA = 0;
            pRODCARSAP = 0;
            pRODCARLAR = 0;
            pRODCARANC = 0;
            pRODRES = 0;
            // DateTime fields start at DateUtil.MinValue; setting a property later to that same
            // value is not a change, so no modification is recorded.
            pRODRESFEC = DateUtil.MinValue;
            pRODCTT = string.Empty;
            pRODCTTFEC = DateUtil.MinValue;
            pRODENT = string.Empty;
            pRODENTFEC = DateUtil.MinValue;
            pRODESC = string.Empty;
            pRODESCFEC = DateUtil.MinValue;
            pRODALQ = string.Empty;
            pRODALQFEC = DateUtil.MinValue;
            pRODCODPPV = string.Empty;
            pRODCODPSE = string.Empty;
            pRODTAS = 0;
            pRODPMC = string.Empty;
            pRODPVP = 0;
            pRODMCON = 0;
            pRODMUTI = 0;
            pRODCPAR = 0;
            pRODHIP = 0;
            pRODAMO = 0;
            pRODPAMO = string.Empty;
            pRODAAMO = 0;
            pRODTAMO = string.Empty;
            pRODINTE = 0;
            pRODIVA = string.Empty;
            pRODITP = 0;
            pRODBANCOD = string.Empty;
            pRODAGECOD = string.Empty;
            pRODNPRES = string.Empty;
            pRODOBS = string.Empty;
            pRODPORTAL = string.Empty;
            pRODPLANTA = string.Empty;
            pRODPISO = string.Empty;
            pRODBLOQUE = 0;
            pRODPVALQ = 0;
            pRODNREG = string.Empty;
            pRODDIR = string.Empty;
            pRODCP = 0;
            pROMEPHIP = 0;
            pRODINV = 0;
            pRODT = string.Empty;
            pRODINMC = string.Empty;
            uLLINEX = 0;
            iNMSN = string.Empty;
            pRODPREDIO = string.Empty;
            pRODSEC = 0;
            zONCOD = string.Empty;
            sUPERFICIETECHOMETROCUADRADO = 0;
            nUMEROGARAJES = 0;
            nUMEROTRASTEROS = 0;
            sUPERFICIEGARAJEM2 = 0;
            cOMBOPAISAJECODIGO = 0;
            cOMBOTIPOSSUELOCODIGO = 0;
            cOMBOTIPOSPISCINACODIGO = 0;
            cOMBOTIPOSJARDINCODIGO = 0;
            aIREACONDICIONADO = 0;
            cALEFACCION = 0;
            pORTEROAUTOMATICO = 0;
            pUERTABLINDADA = 0;
            aSCENSOR = 0;
            fECHAVENTAINMOBILIARIA = DateUtil.MinValue;
            fECHAALQUILERINMOBILIARIA = DateUtil.MinValue;
            vENTAALQUILER = string.Empty;
            cAPTADOR = string.Empty;
            fECHACAPTACION = DateUtil.MinValue;
            fECHAFIRMAACUERDO = DateUtil.MinValue;
            eXCLUSIVA = string.Empty;
            eSTADO = string.Empty;
            fECHACARTELVENTACOLOCADO = DateUtil.MinValue;
            pRECIONETOPROPIETARIO = 0;
            iMPORTECOMISION = 0;
            pORCENTAJECOMISION = 0;
            gASTOSIBI = 0;
            gASTOSCOMUNIDADPORMES = 0;
            aÑOSFINCA = 0;
            aÑOREHABILITACION = 0;
            cARGASPROPIEDAD = string.Empty;
            cLTCOD = 0;
            fECHACREACION = DateUtil.MinValue;
            cOMBOESTADOBIENCODIGO = 0;
            vALORREPOSICION = 0;
            vALORVENTARAPIDA = 0;
            vALORCOMERCIAL = 0;
            fECHATASACION = DateUtil.MinValue;
            oBSERVACIONESTASADOR = string.Empty;
            pRECIOBASE = 0;
            pRODBAJFEC = DateUtil.MinValue;
            pRODPVBA = 0;
            pRODPVMU = 0;
            pRODPVOC = 0;
		}

		/// <summary>
		/// Takes one argument per persistent field in declaration order and performs no checks.
		/// Many neighbouring parameters share a type, so swapping two of them positionally still
		/// compiles and silently stores values in the wrong fields; named arguments avoid that when
		/// calling it.
		/// </summary>
		public Producto(
            string  pRODCOD,
            string  pRODTIP,
            string  pRODCARATI,
            string  pRODCARDUP,
            string  pRODCARJAR,
            string  pRODCARNOR,
            int  pRODCARNDO,
            int  pRODCARNSU,
            int  pRODCARNBA,
            int  pRODCARNAS,
            int  pRODCARNTE,
            int  pRODCARNTN,
            decimal  pRODCARMCO,
            decimal  pRODCARMOF,
            decimal  pRODCARMSA,
            decimal  pRODCARMCM,
            decimal  pRODCARMDE,
            decimal  pRODCARMTE,
            decimal  pRODCARSBR,
            int  pRODCARNSC,
            string  pRODCARTCH,
            decimal  pRODCARSJA,
            decimal  pRODCARSPA,
            decimal  pRODCARSAP,
            decimal  pRODCARLAR,
            decimal  pRODCARANC,
            long  pRODRES,
            DateTime  pRODRESFEC,
            string  pRODCTT,
            DateTime  pRODCTTFEC,
            string  pRODENT,
            DateTime  pRODENTFEC,
            string  pRODESC,
            DateTime  pRODESCFEC,
            string  pRODALQ,
            DateTime  pRODALQFEC,
            string  pRODCODPPV,
            string  pRODCODPSE,
            decimal  pRODTAS,
            string  pRODPMC,
            decimal  pRODPVP,
            decimal  pRODMCON,
            decimal  pRODMUTI,
            decimal  pRODCPAR,
            decimal  pRODHIP,
            decimal  pRODAMO,
            string  pRODPAMO,
            int  pRODAAMO,
            string  pRODTAMO,
            decimal  pRODINTE,
            string  pRODIVA,
            decimal  pRODITP,
            string  pRODBANCOD,
            string  pRODAGECOD,
            string  pRODNPRES,
            string  pRODOBS,
            string  pRODPORTAL,
            string  pRODPLANTA,
            string  pRODPISO,
            int  pRODBLOQUE,
            decimal  pRODPVALQ,
            string  pRODNREG,
            string  pRODDIR,
            long  pRODCP,
            decimal  pROMEPHIP,
            decimal  pRODINV,
            string  pRODT,
            string  pRODINMC,
            int  uLLINEX,
            string  iNMSN,
            string  pRODPREDIO,
            decimal  pRODSEC,
            string  zONCOD,
            decimal  sUPERFICIETECHOMETROCUADRADO,
            int  nUMEROGARAJES,
            int  nUMEROTRASTEROS,
            decimal  sUPERFICIEGARAJEM2,
            int  cOMBOPAISAJECODIGO,
            int  cOMBOTIPOSSUELOCODIGO,
            int  cOMBOTIPOSPISCINACODIGO,
            int  cOMBOTIPOSJARDINCODIGO,
            int  aIREACONDICIONADO,
            int  cALEFACCION,
            int  pORTEROAUTOMATICO,
            int  pUERTABLINDADA,
            int  aSCENSOR,
            DateTime  fECHAVENTAINMOBILIARIA,
            DateTime  fECHAALQUILERINMOBILIARIA,
            string  vENTAALQUILER,
            string  cAPTADOR,
            DateTime  fECHACAPTACION,
            DateTime  fECHAFIRMAACUERDO,
            string  eXCLUSIVA,
            string  eSTADO,
            DateTime  fECHACARTELVENTACOLOCADO,
            decimal  pRECIONETOPROPIETARIO,
            decimal  iMPORTECOMISION,
            decimal  pORCENTAJECOMISION,
            decimal  gASTOSIBI,
            decimal  gASTOSCOMUNIDADPORMES,
            int  aÑOSFINCA,
            int  aÑOREHABILITACION,
            string  cARGASPROPIEDAD,
            int  cLTCOD,
            DateTime  fECHACREACION,
            int  cOMBOESTADOBIENCODIGO,
            decimal  vALORREPOSICION,
            decimal  vALORVENTARAPIDA,
            decimal  vALORCOMERCIAL,
            DateTime  fECHATASACION,
            string  oBSERVACIONESTASADOR,
            decimal  pRECIOBASE,
            DateTime  pRODBAJFEC,
            decimal  pRODPVBA,
            decimal  pRODPVMU,
            decimal  pRODPVOC )
		{
            // Assignments go straight to the fields, bypassing setters, so no modification is
            // recorded, IsKeyChanged is not raised and a null string is stored as is. A null
            // pRODCOD or pRODTIP makes a later Equals or GetHashCode throw NullReferenceException.
            this.pRODCOD = pRODCOD;
            this.pRODTIP = pRODTIP;
            this.pRODCARATI = pRODCARATI;
            this.pRODCARDUP = pRODCARDUP;
            this.pRODCARJAR = pRODCARJAR;
            this.pRODCARNOR = pRODCARNOR;
            this.pRODCARNDO = pRODCARNDO;
            this.pRODCARNSU = pRODCARNSU;
            this.pRODCARNBA = pRODCARNBA;
            this.pRODCARNAS = pRODCARNAS;
            this.pRODCARNTE = pRODCARNTE;
            this.pRODCARNTN = pRODCARNTN;
            this.pRODCARMCO = pRODCARMCO;
            this.pRODCARMOF = pRODCARMOF;
            this.pRODCARMSA = pRODCARMSA;
            this.pRODCARMCM = pRODCARMCM;
            this.pRODCARMDE = pRODCARMDE;
            this.pRODCARMTE = pRODCARMTE;
            this.pRODCARSBR = pRODCARSBR;
            this.pRODCARNSC = pRODCARNSC;
            this.pRODCARTCH = pRODCARTCH;
            this.pRODCARSJA = pRODCARSJA;
            this.pRODCARSPA = pRODCARSPA;
            this.pRODCARSAP = pRODCARSAP;
            this.pRODCARLAR = pRODCARLAR;
            this.pRODCARANC = pRODCARANC;
            this.pRODRES = pRODRES;
            this.pRODRESFEC = pRODRESFEC;
            this.pRODCTT = pRODCTT;
            this.pRODCTTFEC = pRODCTTFEC;
            this.pRODENT = pRODENT;
            this.pRODENTFEC = pRODENTFEC;
            this.pRODESC = pRODESC;
            this.pRODESCFEC = pRODESCFEC;
            this.pRODALQ = pRODALQ;
            this.pRODALQFEC = pRODALQFEC;
            this.pRODCODPPV = pRODCODPPV;
            this.pRODCODPSE = pRODCODPSE;
            this.pRODTAS = pRODTAS;
            this.pRODPMC = pRODPMC;
            this.pRODPVP = pRODPVP;
            this.pRODMCON = pRODMCON;
            this.pRODMUTI = pRODMUTI;
            this.pRODCPAR = pRODCPAR;
            this.pRODHIP = pRODHIP;
            this.pRODAMO = pRODAMO;
            this.pRODPAMO = pRODPAMO;
            this.pRODAAMO = pRODAAMO;
            this.pRODTAMO = pRODTAMO;
            this.pRODINTE = pRODINTE;
            this.pRODIVA = pRODIVA;
            this.pRODITP = pRODITP;
            this.pRODBANCOD = pRODBANCOD;
            this.pRODAGECOD = pRODAGECOD;
            this.pRODNPRES = pRODNPRES;
            this.pRODOBS = pRODOBS;
            this.pRODPORTAL = pRODPORTAL;
            this.pRODPLANTA = pRODPLANTA;
            this.pRODPISO = pRODPISO;
            this.pRODBLOQUE = pRODBLOQUE;
            this.pRODPVALQ = pRODPVALQ;
            this.pRODNREG = pRODNREG;
            this.pRODDIR = pRODDIR;
            this.pRODCP = pRODCP;
            this.pROMEPHIP = pROMEPHIP;
            this.pRODINV = pRODINV;
            this.pRODT = pRODT;
            this.pRODINMC = pRODINMC;
            this.uLLINEX = uLLINEX;
            this.iNMSN = iNMSN;
            this.pRODPREDIO = pRODPREDIO;
            this.pRODSEC = pRODSEC;
            this.zONCOD = zONCOD;
            this.sUPERFICIETECHOMETROCUADRADO = sUPERFICIETECHOMETROCUADRADO;
            this.nUMEROGARAJES = nUMEROGARAJES;
            this.nUMEROTRASTEROS = nUMEROTRASTEROS;
            this.sUPERFICIEGARAJEM2 = sUPERFICIEGARAJEM2;
            this.cOMBOPAISAJECODIGO = cOMBOPAISAJECODIGO;
            this.cOMBOTIPOSSUELOCODIGO = cOMBOTIPOSSUELOCODIGO;
            this.cOMBOTIPOSPISCINACODIGO = cOMBOTIPOSPISCINACODIGO;
            this.cOMBOTIPOSJARDINCODIGO = cOMBOTIPOSJARDINCODIGO;
            this.aIREACONDICIONADO = aIREACONDICIONADO;
            this.cALEFACCION = cALEFACCION;
            this.pORTEROAUTOMATICO = pORTEROAUTOMATICO;
            this.pUERTABLINDADA = pUERTABLINDADA;
            this.aSCENSOR = aSCENSOR;
            this.fECHAVENTAINMOBILIARIA = fECHAVENTAINMOBILIARIA;
            this.fECHAALQUILERINMOBILIARIA = fECHAALQUILERINMOBILIARIA;
            this.vENTAALQUILER = vENTAALQUILER;
            this.cAPTADOR = cAPTADOR;
            this.fECHACAPTACION = fECHACAPTACION;
            this.fECHAFIRMAACUERDO = fECHAFIRMAACUERDO;
            this.eXCLUSIVA = eXCLUSIVA;
            this.eSTADO = eSTADO;
            this.fECHACARTELVENTACOLOCADO = fECHACARTELVENTACOLOCADO;
            this.pRECIONETOPROPIETARIO = pRECIONETOPROPIETARIO;
            this.iMPORTECOMISION = iMPORTECOMISION;
            this.pORCENTAJECOMISION = pORCENTAJECOMISION;
            this.gASTOSIBI = gASTOSIBI;
            this.gASTOSCOMUNIDADPORMES = gASTOSCOMUNIDADPORMES;
            this.aÑOSFINCA = aÑOSFINCA;
            this.aÑOREHABILITACION = aÑOREHABILITACION;
            this.cARGASPROPIEDAD = cARGASPROPIEDAD;
            this.cLTCOD = cLTCOD;
            this.fECHACREACION = fECHACREACION;
            this.cOMBOESTADOBIENCODIGO = cOMBOESTADOBIENCODIGO;
            this.vALORREPOSICION = vALORREPOSICION;
            this.vALORVENTARAPIDA = vALORVENTARAPIDA;
            this.vALORCOMERCIAL = vALORCOMERCIAL;
            this.fECHATASACION = fECHATASACION;
            this.oBSERVACIONESTASADOR = oBSERVACIONESTASADOR;
            this.pRECIOBASE = pRECIOBASE;
            this.pRODBAJFEC = pRODBAJFEC;
            this.pRODPVBA = pRODPVBA;
            this.pRODPVMU = pRODPVMU;
            this.pRODPVOC = pRODPVOC;
		}

		#endregion

		#region --- Persistent Properties

        /// <summary>
        /// Three declared rules apply to PRODCOD: required, at most 10 characters, and not blank.
        /// They are metadata read by whatever validator processes this object; the setter below
        /// stores an 11-character or whitespace-only code without complaint.
        /// </summary>
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		
   		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		
   		public string PRODCOD
		{ 
			get { return this.pRODCOD; }
			set 
			{ 
				// String inequality compares contents ordinally, so assigning an equal string from
				// another instance is a no-op and records nothing; null and string.Empty differ,
				// so setting null over the empty default counts as a change.
				if (this.pRODCOD != value) 
				{
					this.pRODCOD = value; 
                    // IsKeyChanged is only ever set to true here, never cleared. Changing PRODCOD
                    // from A to B and back to A leaves the field as it began but the flag still
                    // true, after two Modified reports.
                    IsKeyChanged = true;
					// The field already holds the new value when ChangePersistenceState runs, and
					// the name passed matches the property name exactly.
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCOD");
				} 
			}
		}
        
   		/// <summary>
   		/// PRODTIP carries the same three rules as PRODCOD, with a limit of 2 characters; together
   		/// the two properties form the identity used by Equals and GetHashCode.
   		/// </summary>
   		[EvilAttributes.ValidateNotBlankString("El Código no puede quedar en blanco.")]
		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		
        [EvilAttributes.ValidateRequired("Campo obligatorio.")]
		public string PRODTIP
		{ 
			get { return this.pRODTIP; }
			set 
			{ 
				if (this.pRODTIP != value) 
				{
					this.pRODTIP = value; 
                    // As with PRODCOD, a real change to PRODTIP sets IsKeyChanged, so a change to
                    // either half of the identity raises the same flag.
                    IsKeyChanged = true;
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODTIP");
				} 
			}
		}

		/// <summary>
		/// Only a length rule is declared, with no required rule, so string.Empty passes; a value
		/// such as AB breaks the one-character limit but is still stored by the setter.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODCARATI
		{ 
			get { return this.pRODCARATI; }
			set 
			{ 
				// The same compare, store and report pattern is repeated in every persistent
				// property of the class; only PRODCOD and PRODTIP add the IsKeyChanged step.
				if (this.pRODCARATI != value) 
				{
					this.pRODCARATI = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARATI");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODCARDUP
		{ 
			get { return this.pRODCARDUP; }
			set 
			{ 
				if (this.pRODCARDUP != value) 
				{
					this.pRODCARDUP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARDUP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODCARJAR
		{ 
			get { return this.pRODCARJAR; }
			set 
			{ 
				if (this.pRODCARJAR != value) 
				{
					this.pRODCARJAR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARJAR");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODCARNOR
		{ 
			get { return this.pRODCARNOR; }
			set 
			{ 
				if (this.pRODCARNOR != value) 
				{
					this.pRODCARNOR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNOR");
				} 
			}
		}

		/// <summary>
		/// The bound of 2 is declared on an int whose message speaks of digits; the setter stores
		/// 150 unchanged, and only a validator reading the attribute can reject it.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNDO
		{ 
			get { return this.pRODCARNDO; }
			set 
			{ 
				if (this.pRODCARNDO != value) 
				{
					this.pRODCARNDO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNDO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNSU
		{ 
			get { return this.pRODCARNSU; }
			set 
			{ 
				if (this.pRODCARNSU != value) 
				{
					this.pRODCARNSU = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNSU");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNBA
		{ 
			get { return this.pRODCARNBA; }
			set 
			{ 
				if (this.pRODCARNBA != value) 
				{
					this.pRODCARNBA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNBA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNAS
		{ 
			get { return this.pRODCARNAS; }
			set 
			{ 
				if (this.pRODCARNAS != value) 
				{
					this.pRODCARNAS = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNAS");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNTE
		{ 
			get { return this.pRODCARNTE; }
			set 
			{ 
				if (this.pRODCARNTE != value) 
				{
					this.pRODCARNTE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNTE");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNTN
		{ 
			get { return this.pRODCARNTN; }
			set 
			{ 
				if (this.pRODCARNTN != value) 
				{
					this.pRODCARNTN = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNTN");
				} 
			}
		}

		/// <summary>
		/// Decimal inequality compares numeric value, not scale. If the field holds 12.5m,
		/// assigning 12.50m is not a change, so the field keeps 12.5m and no Modified entry is
		/// recorded.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARMCO
		{ 
			get { return this.pRODCARMCO; }
			set 
			{ 
				if (this.pRODCARMCO != value) 
				{
					this.pRODCARMCO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARMCO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARMOF
		{ 
			get { return this.pRODCARMOF; }
			set 
			{ 
				if (this.pRODCARMOF != value) 
				{
					this.pRODCARMOF = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARMOF");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARMSA
		{ 
			get { return this.pRODCARMSA; }
			set 
			{ 
				if (this.pRODCARMSA != value) 
				{
					this.pRODCARMSA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARMSA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARMCM
		{ 
			get { return this.pRODCARMCM; }
			set 
			{ 
				if (this.pRODCARMCM != value) 
				{
					this.pRODCARMCM = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARMCM");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARMDE
		{ 
			get { return this.pRODCARMDE; }
			set 
			{ 
				if (this.pRODCARMDE != value) 
				{
					this.pRODCARMDE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARMDE");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARMTE
		{ 
			get { return this.pRODCARMTE; }
			set 
			{ 
				if (this.pRODCARMTE != value) 
				{
					this.pRODCARMTE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARMTE");
				} 
			}
		}

		/// <summary>
		/// PRODCARSBR has a larger declared bound of 9, shared by PRODCARSJA, PRODCARSPA and
		/// PRODCARSAP further down.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODCARSBR
		{ 
			get { return this.pRODCARSBR; }
			set 
			{ 
				if (this.pRODCARSBR != value) 
				{
					this.pRODCARSBR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARSBR");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODCARNSC
		{ 
			get { return this.pRODCARNSC; }
			set 
			{ 
				if (this.pRODCARNSC != value) 
				{
					this.pRODCARNSC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARNSC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODCARTCH
		{ 
			get { return this.pRODCARTCH; }
			set 
			{ 
				if (this.pRODCARTCH != value) 
				{
					this.pRODCARTCH = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARTCH");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODCARSJA
		{ 
			get { return this.pRODCARSJA; }
			set 
			{ 
				if (this.pRODCARSJA != value) 
				{
					this.pRODCARSJA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARSJA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODCARSPA
		{ 
			get { return this.pRODCARSPA; }
			set 
			{ 
				if (this.pRODCARSPA != value) 
				{
					this.pRODCARSPA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARSPA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODCARSAP
		{ 
			get { return this.pRODCARSAP; }
			set 
			{ 
				if (this.pRODCARSAP != value) 
				{
					this.pRODCARSAP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARSAP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARLAR
		{ 
			get { return this.pRODCARLAR; }
			set 
			{ 
				if (this.pRODCARLAR != value) 
				{
					this.pRODCARLAR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARLAR");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PRODCARANC
		{ 
			get { return this.pRODCARANC; }
			set 
			{ 
				if (this.pRODCARANC != value) 
				{
					this.pRODCARANC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCARANC");
				} 
			}
		}

		/// <summary>
		/// The long type allows up to 19 digits, while the attribute declares 10; the setter
		/// accepts the full long range.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		
		public long PRODRES
		{ 
			get { return this.pRODRES; }
			set 
			{ 
				if (this.pRODRES != value) 
				{
					this.pRODRES = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODRES");
				} 
			}
		}

		
		
		/// <summary>
		/// No validation attribute is declared on dates. DateTime inequality compares ticks and
		/// ignores Kind, so assigning the same instant with a different Kind records no change and
		/// the field keeps its old Kind.
		/// </summary>
		public DateTime PRODRESFEC
		{ 
			get { return this.pRODRESFEC; }
			set 
			{ 
				// Assigning DateUtil.MinValue when the field already holds it, as after default
				// construction, is a no-op here.
				if (this.pRODRESFEC != value) 
				{
					this.pRODRESFEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODRESFEC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODCTT
		{ 
			get { return this.pRODCTT; }
			set 
			{ 
				if (this.pRODCTT != value) 
				{
					this.pRODCTT = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCTT");
				} 
			}
		}

		
		
		public DateTime PRODCTTFEC
		{ 
			get { return this.pRODCTTFEC; }
			set 
			{ 
				if (this.pRODCTTFEC != value) 
				{
					this.pRODCTTFEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCTTFEC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODENT
		{ 
			get { return this.pRODENT; }
			set 
			{ 
				if (this.pRODENT != value) 
				{
					this.pRODENT = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODENT");
				} 
			}
		}

		
		
		public DateTime PRODENTFEC
		{ 
			get { return this.pRODENTFEC; }
			set 
			{ 
				if (this.pRODENTFEC != value) 
				{
					this.pRODENTFEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODENTFEC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODESC
		{ 
			get { return this.pRODESC; }
			set 
			{ 
				if (this.pRODESC != value) 
				{
					this.pRODESC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODESC");
				} 
			}
		}

		
		
		public DateTime PRODESCFEC
		{ 
			get { return this.pRODESCFEC; }
			set 
			{ 
				if (this.pRODESCFEC != value) 
				{
					this.pRODESCFEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODESCFEC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODALQ
		{ 
			get { return this.pRODALQ; }
			set 
			{ 
				if (this.pRODALQ != value) 
				{
					this.pRODALQ = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODALQ");
				} 
			}
		}

		
		
		public DateTime PRODALQFEC
		{ 
			get { return this.pRODALQFEC; }
			set 
			{ 
				if (this.pRODALQFEC != value) 
				{
					this.pRODALQFEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODALQFEC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		
		public string PRODCODPPV
		{ 
			get { return this.pRODCODPPV; }
			set 
			{ 
				if (this.pRODCODPPV != value) 
				{
					this.pRODCODPPV = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCODPPV");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 caracteres.")]
		
		public string PRODCODPSE
		{ 
			get { return this.pRODCODPSE; }
			set 
			{ 
				if (this.pRODCODPSE != value) 
				{
					this.pRODCODPSE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCODPSE");
				} 
			}
		}

		/// <summary>
		/// PRODTAS declares a bound of 17, as do the other monetary-looking decimals such as
		/// PRODPVP, PRODHIP and PRODAMO; nothing in the setter rounds or limits the value.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODTAS
		{ 
			get { return this.pRODTAS; }
			set 
			{ 
				if (this.pRODTAS != value) 
				{
					this.pRODTAS = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODTAS");
				} 
			}
		}

		/// <summary>
		/// A string bounded at 4 characters; string.Empty is allowed because no required rule is
		/// declared.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		
		public string PRODPMC
		{ 
			get { return this.pRODPMC; }
			set 
			{ 
				if (this.pRODPMC != value) 
				{
					this.pRODPMC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPMC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODPVP
		{ 
			get { return this.pRODPVP; }
			set 
			{ 
				if (this.pRODPVP != value) 
				{
					this.pRODPVP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPVP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODMCON
		{ 
			get { return this.pRODMCON; }
			set 
			{ 
				if (this.pRODMCON != value) 
				{
					this.pRODMCON = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODMCON");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODMUTI
		{ 
			get { return this.pRODMUTI; }
			set 
			{ 
				if (this.pRODMUTI != value) 
				{
					this.pRODMUTI = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODMUTI");
				} 
			}
		}

		/// <summary>
		/// PRODCPAR declares a bound of 6, unlike its neighbours with 9 or 17.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(6, "El largo no puede superar 6 dígitos.")]
		
		public decimal PRODCPAR
		{ 
			get { return this.pRODCPAR; }
			set 
			{ 
				if (this.pRODCPAR != value) 
				{
					this.pRODCPAR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCPAR");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODHIP
		{ 
			get { return this.pRODHIP; }
			set 
			{ 
				if (this.pRODHIP != value) 
				{
					this.pRODHIP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODHIP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODAMO
		{ 
			get { return this.pRODAMO; }
			set 
			{ 
				if (this.pRODAMO != value) 
				{
					this.pRODAMO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODAMO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODPAMO
		{ 
			get { return this.pRODPAMO; }
			set 
			{ 
				if (this.pRODPAMO != value) 
				{
					this.pRODPAMO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPAMO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int PRODAAMO
		{ 
			get { return this.pRODAAMO; }
			set 
			{ 
				if (this.pRODAAMO != value) 
				{
					this.pRODAAMO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODAAMO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string PRODTAMO
		{ 
			get { return this.pRODTAMO; }
			set 
			{ 
				if (this.pRODTAMO != value) 
				{
					this.pRODTAMO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODTAMO");
				} 
			}
		}

		/// <summary>
		/// PRODINTE and PRODITP declare the smallest decimal bound in the class, 4; the setters
		/// store any decimal without rounding.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		
		public decimal PRODINTE
		{ 
			get { return this.pRODINTE; }
			set 
			{ 
				if (this.pRODINTE != value) 
				{
					this.pRODINTE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODINTE");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		
		public string PRODIVA
		{ 
			get { return this.pRODIVA; }
			set 
			{ 
				if (this.pRODIVA != value) 
				{
					this.pRODIVA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODIVA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		
		public decimal PRODITP
		{ 
			get { return this.pRODITP; }
			set 
			{ 
				if (this.pRODITP != value) 
				{
					this.pRODITP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODITP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		
		public string PRODBANCOD
		{ 
			get { return this.pRODBANCOD; }
			set 
			{ 
				if (this.pRODBANCOD != value) 
				{
					this.pRODBANCOD = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODBANCOD");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		
		public string PRODAGECOD
		{ 
			get { return this.pRODAGECOD; }
			set 
			{ 
				if (this.pRODAGECOD != value) 
				{
					this.pRODAGECOD = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODAGECOD");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(20, "El largo no puede superar 20 caracteres.")]
		
		public string PRODNPRES
		{ 
			get { return this.pRODNPRES; }
			set 
			{ 
				if (this.pRODNPRES != value) 
				{
					this.pRODNPRES = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODNPRES");
				} 
			}
		}

		/// <summary>
		/// The 1000-character bound is one of the two largest string limits here, after
		/// OBSERVACIONESTASADOR with 2000.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(1000, "El largo no puede superar 1000 caracteres.")]
		
		public string PRODOBS
		{ 
			get { return this.pRODOBS; }
			set 
			{ 
				if (this.pRODOBS != value) 
				{
					this.pRODOBS = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODOBS");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		
		public string PRODPORTAL
		{ 
			get { return this.pRODPORTAL; }
			set 
			{ 
				if (this.pRODPORTAL != value) 
				{
					this.pRODPORTAL = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPORTAL");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 caracteres.")]
		
		public string PRODPLANTA
		{ 
			get { return this.pRODPLANTA; }
			set 
			{ 
				if (this.pRODPLANTA != value) 
				{
					this.pRODPLANTA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPLANTA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
		
		public string PRODPISO
		{ 
			get { return this.pRODPISO; }
			set 
			{ 
				if (this.pRODPISO != value) 
				{
					this.pRODPISO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPISO");
				} 
			}
		}

		/// <summary>
		/// An int with a declared bound of 3, next to the string properties PRODPORTAL, PRODPLANTA
		/// and PRODPISO, which declare character bounds instead.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		
		public int PRODBLOQUE
		{ 
			get { return this.pRODBLOQUE; }
			set 
			{ 
				if (this.pRODBLOQUE != value) 
				{
					this.pRODBLOQUE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODBLOQUE");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODPVALQ
		{ 
			get { return this.pRODPVALQ; }
			set 
			{ 
				if (this.pRODPVALQ != value) 
				{
					this.pRODPVALQ = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPVALQ");
				} 
			}
		}

		/// <summary>
		/// PRODNREG shares the 255-character bound with CARGASPROPIEDAD.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		
		public string PRODNREG
		{ 
			get { return this.pRODNREG; }
			set 
			{ 
				if (this.pRODNREG != value) 
				{
					this.pRODNREG = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODNREG");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(30, "El largo no puede superar 30 caracteres.")]
		
		public string PRODDIR
		{ 
			get { return this.pRODDIR; }
			set 
			{ 
				if (this.pRODDIR != value) 
				{
					this.pRODDIR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODDIR");
				} 
			}
		}

		/// <summary>
		/// Held in a long with a declared bound of 10; a leading zero in a value cannot survive in
		/// a numeric field, so 01234 is stored and returned as 1234.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(10, "El largo no puede superar 10 dígitos.")]
		
		public long PRODCP
		{ 
			get { return this.pRODCP; }
			set 
			{ 
				if (this.pRODCP != value) 
				{
					this.pRODCP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODCP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PROMEPHIP
		{ 
			get { return this.pROMEPHIP; }
			set 
			{ 
				if (this.pROMEPHIP != value) 
				{
					this.pROMEPHIP = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PROMEPHIP");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODINV
		{ 
			get { return this.pRODINV; }
			set 
			{ 
				if (this.pRODINV != value) 
				{
					this.pRODINV = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODINV");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 caracteres.")]
		
		public string PRODT
		{ 
			get { return this.pRODT; }
			set 
			{ 
				if (this.pRODT != value) 
				{
					this.pRODT = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODT");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(15, "El largo no puede superar 15 caracteres.")]
		
		public string PRODINMC
		{ 
			get { return this.pRODINMC; }
			set 
			{ 
				if (this.pRODINMC != value) 
				{
					this.pRODINMC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODINMC");
				} 
			}
		}

		/// <summary>
		/// ULLINEX follows the tracked pattern; its reported name is the upper-case property name,
		/// not the field name.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(3, "El largo no puede superar 3 dígitos.")]
		
		public int ULLINEX
		{ 
			get { return this.uLLINEX; }
			set 
			{ 
				if (this.uLLINEX != value) 
				{
					this.uLLINEX = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "ULLINEX");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(1, "El largo no puede superar 1 caracteres.")]
		
		public string INMSN
		{ 
			get { return this.iNMSN; }
			set 
			{ 
				if (this.iNMSN != value) 
				{
					this.iNMSN = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "INMSN");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 caracteres.")]
		
		public string PRODPREDIO
		{ 
			get { return this.pRODPREDIO; }
			set 
			{ 
				if (this.pRODPREDIO != value) 
				{
					this.pRODPREDIO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPREDIO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal PRODSEC
		{ 
			get { return this.pRODSEC; }
			set 
			{ 
				if (this.pRODSEC != value) 
				{
					this.pRODSEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODSEC");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 caracteres.")]
		
		public string ZONCOD
		{ 
			get { return this.zONCOD; }
			set 
			{ 
				if (this.zONCOD != value) 
				{
					this.zONCOD = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "ZONCOD");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal SUPERFICIETECHOMETROCUADRADO
		{ 
			get { return this.sUPERFICIETECHOMETROCUADRADO; }
			set 
			{ 
				if (this.sUPERFICIETECHOMETROCUADRADO != value) 
				{
					this.sUPERFICIETECHOMETROCUADRADO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "SUPERFICIETECHOMETROCUADRADO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int NUMEROGARAJES
		{ 
			get { return this.nUMEROGARAJES; }
			set 
			{ 
				if (this.nUMEROGARAJES != value) 
				{
					this.nUMEROGARAJES = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "NUMEROGARAJES");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(2, "El largo no puede superar 2 dígitos.")]
		
		public int NUMEROTRASTEROS
		{ 
			get { return this.nUMEROTRASTEROS; }
			set 
			{ 
				if (this.nUMEROTRASTEROS != value) 
				{
					this.nUMEROTRASTEROS = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "NUMEROTRASTEROS");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(9, "El largo no puede superar 9 dígitos.")]
		
		public decimal SUPERFICIEGARAJEM2
		{ 
			get { return this.sUPERFICIEGARAJEM2; }
			set 
			{ 
				if (this.sUPERFICIEGARAJEM2 != value) 
				{
					this.sUPERFICIEGARAJEM2 = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "SUPERFICIEGARAJEM2");
				} 
			}
		}

		/// <summary>
		/// The four COMBO code properties are ints with a declared bound of 5, and all start at 0
		/// in the parameterless constructor.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public int COMBOPAISAJECODIGO
		{ 
			get { return this.cOMBOPAISAJECODIGO; }
			set 
			{ 
				if (this.cOMBOPAISAJECODIGO != value) 
				{
					this.cOMBOPAISAJECODIGO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "COMBOPAISAJECODIGO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public int COMBOTIPOSSUELOCODIGO
		{ 
			get { return this.cOMBOTIPOSSUELOCODIGO; }
			set 
			{ 
				if (this.cOMBOTIPOSSUELOCODIGO != value) 
				{
					this.cOMBOTIPOSSUELOCODIGO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "COMBOTIPOSSUELOCODIGO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public int COMBOTIPOSPISCINACODIGO
		{ 
			get { return this.cOMBOTIPOSPISCINACODIGO; }
			set 
			{ 
				if (this.cOMBOTIPOSPISCINACODIGO != value) 
				{
					this.cOMBOTIPOSPISCINACODIGO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "COMBOTIPOSPISCINACODIGO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public int COMBOTIPOSJARDINCODIGO
		{ 
			get { return this.cOMBOTIPOSJARDINCODIGO; }
			set 
			{ 
				if (this.cOMBOTIPOSJARDINCODIGO != value) 
				{
					this.cOMBOTIPOSJARDINCODIGO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "COMBOTIPOSJARDINCODIGO");
				} 
			}
		}

		
		
		/// <summary>
		/// AIREACONDICIONADO, CALEFACCION, PORTEROAUTOMATICO, PUERTABLINDADA and ASCENSOR are ints
		/// with no declared rule, so any int value is stored and none is checked.
		/// </summary>
		public int AIREACONDICIONADO
		{ 
			get { return this.aIREACONDICIONADO; }
			set 
			{ 
				if (this.aIREACONDICIONADO != value) 
				{
					this.aIREACONDICIONADO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "AIREACONDICIONADO");
				} 
			}
		}

		
		
		public int CALEFACCION
		{ 
			get { return this.cALEFACCION; }
			set 
			{ 
				if (this.cALEFACCION != value) 
				{
					this.cALEFACCION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "CALEFACCION");
				} 
			}
		}

		
		
		public int PORTEROAUTOMATICO
		{ 
			get { return this.pORTEROAUTOMATICO; }
			set 
			{ 
				if (this.pORTEROAUTOMATICO != value) 
				{
					this.pORTEROAUTOMATICO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PORTEROAUTOMATICO");
				} 
			}
		}

		
		
		public int PUERTABLINDADA
		{ 
			get { return this.pUERTABLINDADA; }
			set 
			{ 
				if (this.pUERTABLINDADA != value) 
				{
					this.pUERTABLINDADA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PUERTABLINDADA");
				} 
			}
		}

		
		
		public int ASCENSOR
		{ 
			get { return this.aSCENSOR; }
			set 
			{ 
				if (this.aSCENSOR != value) 
				{
					this.aSCENSOR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "ASCENSOR");
				} 
			}
		}

		
		
		/// <summary>
		/// This date and FECHAALQUILERINMOBILIARIA are independent; setting one never touches the
		/// other, and neither carries a validation attribute.
		/// </summary>
		public DateTime FECHAVENTAINMOBILIARIA
		{ 
			get { return this.fECHAVENTAINMOBILIARIA; }
			set 
			{ 
				if (this.fECHAVENTAINMOBILIARIA != value) 
				{
					this.fECHAVENTAINMOBILIARIA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHAVENTAINMOBILIARIA");
				} 
			}
		}

		
		
		public DateTime FECHAALQUILERINMOBILIARIA
		{ 
			get { return this.fECHAALQUILERINMOBILIARIA; }
			set 
			{ 
				if (this.fECHAALQUILERINMOBILIARIA != value) 
				{
					this.fECHAALQUILERINMOBILIARIA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHAALQUILERINMOBILIARIA");
				} 
			}
		}

		/// <summary>
		/// A free string bounded at 50 characters; VENTAALQUILER, EXCLUSIVA and ESTADO all share
		/// this bound.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		
		public string VENTAALQUILER
		{ 
			get { return this.vENTAALQUILER; }
			set 
			{ 
				if (this.vENTAALQUILER != value) 
				{
					this.vENTAALQUILER = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "VENTAALQUILER");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(100, "El largo no puede superar 100 caracteres.")]
		
		public string CAPTADOR
		{ 
			get { return this.cAPTADOR; }
			set 
			{ 
				if (this.cAPTADOR != value) 
				{
					this.cAPTADOR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "CAPTADOR");
				} 
			}
		}

		
		
		public DateTime FECHACAPTACION
		{ 
			get { return this.fECHACAPTACION; }
			set 
			{ 
				if (this.fECHACAPTACION != value) 
				{
					this.fECHACAPTACION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHACAPTACION");
				} 
			}
		}

		
		
		public DateTime FECHAFIRMAACUERDO
		{ 
			get { return this.fECHAFIRMAACUERDO; }
			set 
			{ 
				if (this.fECHAFIRMAACUERDO != value) 
				{
					this.fECHAFIRMAACUERDO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHAFIRMAACUERDO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		
		public string EXCLUSIVA
		{ 
			get { return this.eXCLUSIVA; }
			set 
			{ 
				if (this.eXCLUSIVA != value) 
				{
					this.eXCLUSIVA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "EXCLUSIVA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(50, "El largo no puede superar 50 caracteres.")]
		
		public string ESTADO
		{ 
			get { return this.eSTADO; }
			set 
			{ 
				if (this.eSTADO != value) 
				{
					this.eSTADO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "ESTADO");
				} 
			}
		}

		
		
		public DateTime FECHACARTELVENTACOLOCADO
		{ 
			get { return this.fECHACARTELVENTACOLOCADO; }
			set 
			{ 
				if (this.fECHACARTELVENTACOLOCADO != value) 
				{
					this.fECHACARTELVENTACOLOCADO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHACARTELVENTACOLOCADO");
				} 
			}
		}

		/// <summary>
		/// A decimal with a declared bound of 17; it is not derived from any other property, so
		/// setting it leaves the others unchanged.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRECIONETOPROPIETARIO
		{ 
			get { return this.pRECIONETOPROPIETARIO; }
			set 
			{ 
				if (this.pRECIONETOPROPIETARIO != value) 
				{
					this.pRECIONETOPROPIETARIO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRECIONETOPROPIETARIO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal IMPORTECOMISION
		{ 
			get { return this.iMPORTECOMISION; }
			set 
			{ 
				if (this.iMPORTECOMISION != value) 
				{
					this.iMPORTECOMISION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "IMPORTECOMISION");
				} 
			}
		}

		/// <summary>
		/// PORCENTAJECOMISION and IMPORTECOMISION are stored separately; setting one does not
		/// recompute the other, so callers must keep the two consistent themselves.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public decimal PORCENTAJECOMISION
		{ 
			get { return this.pORCENTAJECOMISION; }
			set 
			{ 
				if (this.pORCENTAJECOMISION != value) 
				{
					this.pORCENTAJECOMISION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PORCENTAJECOMISION");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal GASTOSIBI
		{ 
			get { return this.gASTOSIBI; }
			set 
			{ 
				if (this.gASTOSIBI != value) 
				{
					this.gASTOSIBI = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "GASTOSIBI");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal GASTOSCOMUNIDADPORMES
		{ 
			get { return this.gASTOSCOMUNIDADPORMES; }
			set 
			{ 
				if (this.gASTOSCOMUNIDADPORMES != value) 
				{
					this.gASTOSCOMUNIDADPORMES = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "GASTOSCOMUNIDADPORMES");
				} 
			}
		}

		/// <summary>
		/// The Ñ in AÑOSFINCA and AÑOREHABILITACION is valid in C# identifiers, and the same
		/// character appears in the name passed to ChangePersistenceState, so whatever reads those
		/// names must handle non-ASCII text.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		
		public int AÑOSFINCA
		{ 
			get { return this.aÑOSFINCA; }
			set 
			{ 
				if (this.aÑOSFINCA != value) 
				{
					this.aÑOSFINCA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "AÑOSFINCA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(4, "El largo no puede superar 4 dígitos.")]
		
		public int AÑOREHABILITACION
		{ 
			get { return this.aÑOREHABILITACION; }
			set 
			{ 
				if (this.aÑOREHABILITACION != value) 
				{
					this.aÑOREHABILITACION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "AÑOREHABILITACION");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(255, "El largo no puede superar 255 caracteres.")]
		
		public string CARGASPROPIEDAD
		{ 
			get { return this.cARGASPROPIEDAD; }
			set 
			{ 
				if (this.cARGASPROPIEDAD != value) 
				{
					this.cARGASPROPIEDAD = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "CARGASPROPIEDAD");
				} 
			}
		}

		/// <summary>
		/// CLTCOD is an int with a declared bound of 5; only the code is stored here, with no
		/// object reference alongside it.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public int CLTCOD
		{ 
			get { return this.cLTCOD; }
			set 
			{ 
				if (this.cLTCOD != value) 
				{
					this.cLTCOD = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "CLTCOD");
				} 
			}
		}

		
		
		/// <summary>
		/// FECHACREACION starts at DateUtil.MinValue like every date, and nothing in this class
		/// fills it in on construction; callers set it through this tracked setter.
		/// </summary>
		public DateTime FECHACREACION
		{ 
			get { return this.fECHACREACION; }
			set 
			{ 
				if (this.fECHACREACION != value) 
				{
					this.fECHACREACION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHACREACION");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(5, "El largo no puede superar 5 dígitos.")]
		
		public int COMBOESTADOBIENCODIGO
		{ 
			get { return this.cOMBOESTADOBIENCODIGO; }
			set 
			{ 
				if (this.cOMBOESTADOBIENCODIGO != value) 
				{
					this.cOMBOESTADOBIENCODIGO = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "COMBOESTADOBIENCODIGO");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal VALORREPOSICION
		{ 
			get { return this.vALORREPOSICION; }
			set 
			{ 
				if (this.vALORREPOSICION != value) 
				{
					this.vALORREPOSICION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "VALORREPOSICION");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal VALORVENTARAPIDA
		{ 
			get { return this.vALORVENTARAPIDA; }
			set 
			{ 
				if (this.vALORVENTARAPIDA != value) 
				{
					this.vALORVENTARAPIDA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "VALORVENTARAPIDA");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal VALORCOMERCIAL
		{ 
			get { return this.vALORCOMERCIAL; }
			set 
			{ 
				if (this.vALORCOMERCIAL != value) 
				{
					this.vALORCOMERCIAL = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "VALORCOMERCIAL");
				} 
			}
		}

		
		
		public DateTime FECHATASACION
		{ 
			get { return this.fECHATASACION; }
			set 
			{ 
				if (this.fECHATASACION != value) 
				{
					this.fECHATASACION = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "FECHATASACION");
				} 
			}
		}

		/// <summary>
		/// OBSERVACIONESTASADOR has the largest declared string bound, 2000 characters.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(2000, "El largo no puede superar 2000 caracteres.")]
		
		public string OBSERVACIONESTASADOR
		{ 
			get { return this.oBSERVACIONESTASADOR; }
			set 
			{ 
				if (this.oBSERVACIONESTASADOR != value) 
				{
					this.oBSERVACIONESTASADOR = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "OBSERVACIONESTASADOR");
				} 
			}
		}

		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRECIOBASE
		{ 
			get { return this.pRECIOBASE; }
			set 
			{ 
				if (this.pRECIOBASE != value) 
				{
					this.pRECIOBASE = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRECIOBASE");
				} 
			}
		}

		
		
		/// <summary>
		/// PRODBAJFEC starts at DateUtil.MinValue like the other dates, and its setter records a
		/// change under the name PRODBAJFEC.
		/// </summary>
		public DateTime PRODBAJFEC
		{ 
			get { return this.pRODBAJFEC; }
			set 
			{ 
				if (this.pRODBAJFEC != value) 
				{
					this.pRODBAJFEC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODBAJFEC");
				} 
			}
		}

		/// <summary>
		/// PRODPVBA, PRODPVMU and PRODPVOC each declare a bound of 17 and follow the same
		/// compare-then-store setter shape.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODPVBA
		{ 
			get { return this.pRODPVBA; }
			set 
			{ 
				if (this.pRODPVBA != value) 
				{
					this.pRODPVBA = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "pRODPVBA");
				} 
			}
		}

		/// <summary>
		/// Like its neighbours, this property is copied by Copy through its setter, so copying
		/// records a change only when the values differ.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODPVMU
		{ 
			get { return this.pRODPVMU; }
			set 
			{ 
				if (this.pRODPVMU != value) 
				{
					this.pRODPVMU = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPVMU");
				} 
			}
		}

		/// <summary>
		/// PRODPVOC is the last tracked property, and its assignment is the final step of Copy.
		/// </summary>
		[EvilAttributes.ValidateMaxLength(17, "El largo no puede superar 17 dígitos.")]
		
		public decimal PRODPVOC
		{ 
			get { return this.pRODPVOC; }
			set 
			{ 
				if (this.pRODPVOC != value) 
				{
					this.pRODPVOC = value; 
					ChangePersistenceState(PersistenceStateEnum.Modified, "PRODPVOC");
				} 
			}
		}
		#endregion

		#region --- Domain Methods

		/// <summary>
		/// Two products are equal when both PRODCOD and PRODTIP match by ordinal, case-sensitive
		/// string comparison; every other field is ignored, so two instances with the same keys but
		/// different prices compare equal.
		/// </summary>
		public override Boolean Equals(object obj) 
		{
			// Reads the key fields of this through its backing fields and those of the other
			// instance through its properties. A null or non-Producto argument returns false
			// before any field is touched, but a null key field on this instance throws
			// NullReferenceException.
			return obj is Producto && 
                (this.pRODCOD.Equals(((Producto)obj).PRODCOD) && this.pRODTIP.Equals(((Producto)obj).PRODTIP));
		}

		/// <summary>
		/// Built from the same two fields as Equals, so equal products always share a hash code.
		/// Changing PRODCOD or PRODTIP changes the hash, so an instance must not be re-keyed while
		/// it sits in a hash-based collection.
		/// </summary>
		public override Int32 GetHashCode() 
		{
            // Adding the two string hashes is symmetric: a product with code X and type Y hashes
            // the same as one with code Y and type X, and Equals still tells them apart. Under the
            // default unchecked arithmetic, the sum wraps on overflow instead of throwing.
            return this.pRODCOD.GetHashCode()+this.pRODTIP.GetHashCode();
		}



		#endregion


        /// <summary>
        /// NOMBRE and the five decimal properties below have plain getters and setters with no
        /// ChangePersistenceState call and no validation attribute, so changing them never marks
        /// the object modified. Neither constructor sets them, and Copy does not carry them over.
        /// </summary>
        private string snombre = string.Empty;
       
        /// <summary>
        /// Starts as string.Empty through its field initializer; the decimals below start at 0 by
        /// default.
        /// </summary>
        public string  NOMBRE
        {
            get { return snombre; }
            set { snombre = value; }
        }

        /// <summary>
        /// PORCENTA and PORCENTAJE are separate fields with separate properties; writing one does
        /// not affect the other.
        /// </summary>
        private decimal dporcenta;
        public decimal PORCENTA
        {
            get { return dporcenta; }
            set { dporcenta = value; }
        }
        private decimal dcoeficiente;
        public decimal COEFICIENTE
        {
            get { return dcoeficiente; }
            set { dcoeficiente = value; }
        }
        private decimal dsuperficie;
        public decimal SUPERFICIE
        {
            get { return dsuperficie; }
            set { dsuperficie = value; }
        }
        /// <summary>
        /// PORCENTAJE is independent of the tracked PORCENTAJECOMISION; setting either leaves the
        /// other unchanged.
        /// </summary>
        private decimal dporcentaje;
        public decimal PORCENTAJE
        {
            get { return dporcentaje; }
            set { dporcentaje = value; }
        }
        /// <summary>
        /// GASTO, like the other untracked properties, is not part of Equals or GetHashCode.
        /// </summary>
        private decimal dgasto;
        public decimal GASTO
        {
            get { return dgasto; }
            set { dgasto = value; }
        }

        #region IClonable Members

        /// <summary>
        /// Clona este objeto, retornando una copia independiente de este mismo.
        /// </summary>
        /// <returns>Una copia independiente de este mismo.</returns>
        public Producto Clone()
        {
            // The cast assumes GetClone returns a Producto; any other runtime type makes this
            // throw InvalidCastException.
            return (Producto)GetClone();
        }

        #endregion

        #region IBusinessObjectCopy Members

        /// <summary>
        /// Overwrites this instance's persistent properties with those of objBO through the public
        /// setters, so each field whose value differs records a Modified entry under its own name.
        /// A change to PRODCOD or PRODTIP also raises IsKeyChanged. Fields already equal produce no
        /// call, so copying an identical product, or an instance onto itself, records nothing.
        /// </summary>
        public override void Copy(BusinessObject objBO)
        {
		    // The cast throws InvalidCastException when objBO is another BusinessObject type. A
		    // null objBO passes the cast but fails with NullReferenceException on the first
		    // property read.
		    Producto integrante = (Producto) objBO;
            // The key properties are copied first. For example, if this holds PRODCOD A and the
            // source holds B, the setter stores B, sets IsKeyChanged and reports PRODCOD; if all
            // other values already match, that is the only report.
            this.PRODCOD = integrante.PRODCOD;
            this.PRODTIP = integrante.PRODTIP;
            // Strings are copied by reference, which is harmless because strings are immutable;
            // decimals, ints, longs and DateTimes are copied by value.
            this.PRODCARATI = integrante.PRODCARATI;
            this.PRODCARDUP = integrante.PRODCARDUP;
            this.PRODCARJAR = integrante.PRODCARJAR;
            this.PRODCARNOR = integrante.PRODCARNOR;
            this.PRODCARNDO = integrante.PRODCARNDO;
            this.PRODCARNSU = integrante.PRODCARNSU;
            this.PRODCARNBA = integrante.PRODCARNBA;
            this.PRODCARNAS = integrante.PRODCARNAS;
            this.PRODCARNTE = integrante.PRODCARNTE;
            this.PRODCARNTN = integrante.PRODCARNTN;
            this.PRODCARMCO = integrante.PRODCARMCO;
            this.PRODCARMOF = integrante.PRODCARMOF;
            this.PRODCARMSA = integrante.PRODCARMSA;
            this.PRODCARMCM = integrante.PRODCARMCM;
            this.PRODCARMDE = integrante.PRODCARMDE;
            this.PRODCARMTE = integrante.PRODCARMTE;
            this.PRODCARSBR = integrante.PRODCARSBR;
            this.PRODCARNSC = integrante.PRODCARNSC;
            this.PRODCARTCH = integrante.PRODCARTCH;
            this.PRODCARSJA = integrante.PRODCARSJA;
            this.PRODCARSPA = integrante.PRODCARSPA;
            this.PRODCARSAP = integrante.PRODCARSAP;
            this.PRODCARLAR = integrante.PRODCARLAR;
            this.PRODCARANC = integrante.PRODCARANC;
            this.PRODRES = integrante.PRODRES;
            this.PRODRESFEC = integrante.PRODRESFEC;
            this.PRODCTT = integrante.PRODCTT;
            this.PRODCTTFEC = integrante.PRODCTTFEC;
            this.PRODENT = integrante.PRODENT;
            this.PRODENTFEC = integrante.PRODENTFEC;
            this.PRODESC = integrante.PRODESC;
            this.PRODESCFEC = integrante.PRODESCFEC;
            this.PRODALQ = integrante.PRODALQ;
            this.PRODALQFEC = integrante.PRODALQFEC;
            this.PRODCODPPV = integrante.PRODCODPPV;
            this.PRODCODPSE = integrante.PRODCODPSE;
            this.PRODTAS = integrante.PRODTAS;
            this.PRODPMC = integrante.PRODPMC;
            this.PRODPVP = integrante.PRODPVP;
            this.PRODMCON = integrante.PRODMCON;
            this.PRODMUTI = integrante.PRODMUTI;
            this.PRODCPAR = integrante.PRODCPAR;
            this.PRODHIP = integrante.PRODHIP;
            this.PRODAMO = integrante.PRODAMO;
            this.PRODPAMO = integrante.PRODPAMO;
            this.PRODAAMO = integrante.PRODAAMO;
            this.PRODTAMO = integrante.PRODTAMO;
            this.PRODINTE = integrante.PRODINTE;
            this.PRODIVA = integrante.PRODIVA;
            this.PRODITP = integrante.PRODITP;
            this.PRODBANCOD = integrante.PRODBANCOD;
            this.PRODAGECOD = integrante.PRODAGECOD;
            this.PRODNPRES = integrante.PRODNPRES;
            this.PRODOBS = integrante.PRODOBS;
            this.PRODPORTAL = integrante.PRODPORTAL;
            this.PRODPLANTA = integrante.PRODPLANTA;
            this.PRODPISO = integrante.PRODPISO;
            this.PRODBLOQUE = integrante.PRODBLOQUE;
            this.PRODPVALQ = integrante.PRODPVALQ;
            this.PRODNREG = integrante.PRODNREG;
            this.PRODDIR = integrante.PRODDIR;
            this.PRODCP = integrante.PRODCP;
            this.PROMEPHIP = integrante.PROMEPHIP;
            this.PRODINV = integrante.PRODINV;
            this.PRODT = integrante.PRODT;
            this.PRODINMC = integrante.PRODINMC;
            // ULLINEX and INMSN are copied through their setters like the rest, so each reports
            // its upper-case name only when its value changes.
            this.ULLINEX = integrante.ULLINEX;
            this.INMSN = integrante.INMSN;
            this.PRODPREDIO = integrante.PRODPREDIO;
            this.PRODSEC = integrante.PRODSEC;
            this.ZONCOD = integrante.ZONCOD;
            this.SUPERFICIETECHOMETROCUADRADO = integrante.SUPERFICIETECHOMETROCUADRADO;
            this.NUMEROGARAJES = integrante.NUMEROGARAJES;
            this.NUMEROTRASTEROS = integrante.NUMEROTRASTEROS;
            this.SUPERFICIEGARAJEM2 = integrante.SUPERFICIEGARAJEM2;
            this.COMBOPAISAJECODIGO = integrante.COMBOPAISAJECODIGO;
            this.COMBOTIPOSSUELOCODIGO = integrante.COMBOTIPOSSUELOCODIGO;
            this.COMBOTIPOSPISCINACODIGO = integrante.COMBOTIPOSPISCINACODIGO;
            this.COMBOTIPOSJARDINCODIGO = integrante.COMBOTIPOSJARDINCODIGO;
            this.AIREACONDICIONADO = integrante.AIREACONDICIONADO;
            this.CALEFACCION = integrante.CALEFACCION;
            this.PORTEROAUTOMATICO = integrante.PORTEROAUTOMATICO;
            this.PUERTABLINDADA = integrante.PUERTABLINDADA;
            this.ASCENSOR = integrante.ASCENSOR;
            this.FECHAVENTAINMOBILIARIA = integrante.FECHAVENTAINMOBILIARIA;
            this.FECHAALQUILERINMOBILIARIA = integrante.FECHAALQUILERINMOBILIARIA;
            this.VENTAALQUILER = integrante.VENTAALQUILER;
            this.CAPTADOR = integrante.CAPTADOR;
            this.FECHACAPTACION = integrante.FECHACAPTACION;
            this.FECHAFIRMAACUERDO = integrante.FECHAFIRMAACUERDO;
            this.EXCLUSIVA = integrante.EXCLUSIVA;
            this.ESTADO = integrante.ESTADO;
            this.FECHACARTELVENTACOLOCADO = integrante.FECHACARTELVENTACOLOCADO;
            this.PRECIONETOPROPIETARIO = integrante.PRECIONETOPROPIETARIO;
            this.IMPORTECOMISION = integrante.IMPORTECOMISION;
            this.PORCENTAJECOMISION = integrante.PORCENTAJECOMISION;
            this.GASTOSIBI = integrante.GASTOSIBI;
            this.GASTOSCOMUNIDADPORMES = integrante.GASTOSCOMUNIDADPORMES;
            this.AÑOSFINCA = integrante.AÑOSFINCA;
            this.AÑOREHABILITACION = integrante.AÑOREHABILITACION;
            this.CARGASPROPIEDAD = integrante.CARGASPROPIEDAD;
            this.CLTCOD = integrante.CLTCOD;
            this.FECHACREACION = integrante.FECHACREACION;
            this.COMBOESTADOBIENCODIGO = integrante.COMBOESTADOBIENCODIGO;
            this.VALORREPOSICION = integrante.VALORREPOSICION;
            this.VALORVENTARAPIDA = integrante.VALORVENTARAPIDA;
            this.VALORCOMERCIAL = integrante.VALORCOMERCIAL;
            this.FECHATASACION = integrante.FECHATASACION;
            this.OBSERVACIONESTASADOR = integrante.OBSERVACIONESTASADOR;
            this.PRECIOBASE = integrante.PRECIOBASE;
            // PRODBAJFEC and the three price properties after it are copied last; NOMBRE,
            // PORCENTA, COEFICIENTE, SUPERFICIE, PORCENTAJE and GASTO have no line here and keep
            // their current values.
            this.PRODBAJFEC = integrante.PRODBAJFEC;
            this.PRODPVBA = integrante.PRODPVBA;
            this.PRODPVMU = integrante.PRODPVMU;
            // Ends the copy; when it returns, the persistent properties of this instance match the
            // source and its recorded changes reflect only the fields that differed.
            this.PRODPVOC = integrante.PRODPVOC;
        }
	
		#endregion
	}
}
