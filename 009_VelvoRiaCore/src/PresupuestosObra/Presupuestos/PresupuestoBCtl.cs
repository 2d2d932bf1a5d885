/*
 * PresupuestoBCtl extends Presupuesto with DescCod, a combined description-and-code string for
 * display. It also adds a typed Clone. Equality, hashing and copying are inherited unchanged from
 * the estimate key.
 */
using System;
using System.Runtime.Serialization;

namespace VelvoRia.Core.PresupuestosObra.Presupuestos
{
	/// <summary>
	/// Serialized under its own contract name "EstimateBCtl" in namespace "Core".
	/// </summary>
	[DataContract(IsReference = true,
		Name = "EstimateBCtl",
		Namespace = "Core")]
	public class PresupuestoBCtl : Presupuesto
	{
		public PresupuestoBCtl()
			: base()
		{
		}

		public PresupuestoBCtl(string obrCod,
							   string tPreCod,
							   int finNumL,
							   string finIvaLit,
							   decimal finIvaPor,
							   int finIvaLin,
							   decimal finIvaBI,
							   decimal finIvaTot,
							   bool obrTPreCer,
							   bool obrTPreCos,
							   bool tPreAISN,
							   long obrPNumL,
							   string tPreDes,
							   int ObrCerDec,
							   int ObrCosDec,
							   int ObrCanDec,
							   int ObrPCosDe,
							   int ObrPVenDe,
							   string finIvaCod,
							   string ObrMonPC)
			: base(obrCod,
				   tPreCod,
				   finNumL,
				   finIvaLit,
				   finIvaPor,
				   finIvaLin,
				   finIvaBI,
				   finIvaTot,
				   obrTPreCer,
				   obrTPreCos,
				   tPreAISN,
				   obrPNumL,
				   tPreDes,
				   ObrCerDec,
				   ObrCosDec,
				   ObrCanDec,
				   ObrPCosDe,
				   ObrPVenDe,
				   finIvaCod,
				   ObrMonPC)
		{
		}

		/// <summary>
		/// Computed on each read, for example TPreDes "Fase 1" and TPreCod "P01" give "Fase 1
		/// [P01]".
		/// </summary>
		public string DescCod
		{
			get { return this.TPreDes + " [" + this.TPreCod + "]"; }
		}

		#region Métodos Publicos

		public override bool Equals(object obj)
		{
			// Delegating keeps equality on ObrCod and TPreCod, so instances of this type and of
			// Presupuesto with the same codes compare equal.
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		#endregion Métodos Publicos

		#region IClonable Members

		/// <summary>
		/// `new` hides the base Clone and returns the GetClone result cast to this type.
		/// </summary>
		public new PresupuestoBCtl Clone()
		{
			return (PresupuestoBCtl)base.GetClone();
		}

		public override void Copy(BusinessObject objBO)
		{
			// The base cast accepts any Presupuesto as the source.
			base.Copy(objBO);
		}

		#endregion IClonable Members
	}
}
