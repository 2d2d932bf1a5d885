/*
 * Defines the Oracle view vl_MAT_Empresa, which lists every cost line from COSFAOL and COSGIOL
 * together with the company it comes from and the company it is charged to. A single static method
 * sends one CREATE OR REPLACE FORCE VIEW statement through the supplied database object, so
 * calling it again redefines the view. The statement is a UNION of fourteen SELECTs, seven per
 * source table, one for each cost-centre code handled. Every branch yields the same columns in the
 * same order. Any failure while running the statement is logged with a fixed message and rethrown
 * to the caller.
 */
using System;

using BrariTor;

namespace VelvoRia.SQLOrathor.Vistas
{
	/// <summary>
	/// Holds no state; its only member is the static Construir. In the view, each row's cost-centre
	/// code picks its branch and so the source of Empresa_Destino: blank keeps the line's own
	/// company, 'OB' reads OBRAS by work code, 'PR' and 'AL' read PROMOCIO by promotion code, 'GI'
	/// (and 'CI', for COSFAOL only) read INMOVILI, 'CC' reads ADMON1 by CCosto1, 'GE' reads GESTRU1
	/// by GEstructura1, and 'GP' uses an employee lookup. These lookups are LEFT JOINs, so an
	/// unmatched code leaves Empresa_Destino null rather than dropping the row. A row with any
	/// other cost-centre code falls in no branch and never appears.
	/// </summary>
	internal class vl_MAT_Empresa
	{
		/// <summary>
		/// For 'GP' rows, Empresa_Destino is the largest TRAEMP among the TRABAJA1 periods for the
		/// line's Trabajador that start (TRAFEAL) on or before the line date. Each period must also
		/// end (TRAFEBA) on or after that date, or have TRAFEBA equal to '01/01/0001' or null;
		/// those last two count as still open. With no such period the value is null. COSGIOL
		/// branches fill the supplier, quantity and VAT columns with 0 or ' '. They set both
		/// Base_Imponible and Total to GILIMP for type 'G', to its negation for 'I' (100 becomes
		/// -100), and to null for any other type.
		/// </summary>
		public static void Construir(Zalvovex.BasesDatos.BBDD objBBDD)
		{
			Zalvovex.BasesDatos.SQL queryImporta = objBBDD.SQL;
			// Needs objBBDD connected to an Oracle-style database, since the text relies on
			// DECODE, ||, TRIM and TO_CHAR. FORCE creates the view even if a referenced table is
			// missing, and OR REPLACE makes a repeat call overwrite the old definition rather than
			// fail. A null objBBDD raises at the assignment above, before this try, so that error
			// is not logged here. Inside, any exception from building or running a statement is
			// logged and rethrown, and statements after a failing one are not run.
			try {
				// In COSFAOL branches, Base_Imponible is Unidades × Precio × (1 − Descuento/100)
				// rounded to 2 places. Importe_IVA applies IVASPOR to the unrounded base before
				// rounding, and Total adds the two rounded values. Example: 3 units at 10 with a
				// discount of 5 give 28.5; at a rate of 21 the tax 5.985 rounds to 5.99, so Total
				// is 34.49. The INNER JOIN to IVAS drops any line whose VAT code has no IVAS row.
				// Tipo is null unless FCGALBFAC is 'A' or 'F'. Concepto is '[code] description'
				// when the trimmed article code is non-empty, otherwise FCGLCONC. UNION merges
				// fully identical rows.
				string[] queries = { "Create or Replace Force View vl_MAT_Empresa as SELECT " + 
			"Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || " + 
			"' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM(COSFAOL.EMIBCOD) Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Total, " + 
			"DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC," + 
			"'[' || TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) " + 
			"Concepto, COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, " + 
			"COSFAOL.FCGLDES Descompuesto, COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE " + 
			"Presupuesto, COSFAOL.FCGLPAR Partida, COSFAOL.FCGLSUB SubPartida, " + 
			"COSFAOL.FCGLALQPRO Producto, COSFAOL.FCGLINQ PorCuenta, " + 
			"COSFAOL.FCGLINMO Inmovilizado, COSFAOL.FCGLAD1 CCosto1, COSFAOL.FCGLAD2 " + 
			"CCosto2, COSFAOL.FCGLAD3 CCosto3, COSFAOL.FCGLAD4 CCosto4, COSFAOL.FCGLGE1 " + 
			"GEstructura1, COSFAOL.FCGLGE2 GEstructura2, COSFAOL.FCGLGE3 GEstructura3, " + 
			"COSFAOL.FCGLGE4 GEstructura4, COSFAOL.FCGLGE5 GEstructura5, COSFAOL.FCGLGPT " + 
			"Trabajador, COSFAOL.FCGLCTA1 Cuenta_Contable, COSFAOL.FCGLAST Asiento " + 
			"FROM COSFAOL LEFT JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN " + 
			"IVAS ON (COSFAOL.FCGLIVAC = IVAS.IVASCOD) WHERE COSFAOL.FCGLCOSTO = " + 
			"' 'Union SELECT Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || ' ' " + 
			"|| TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM(OBRAS.OBREMP) Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Total, " + 
			"DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC,'[' || " + 
			"TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) Concepto, " + 
			"COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, COSFAOL.FCGLDES Descompuesto, " + 
			"COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE Presupuesto, COSFAOL.FCGLPAR " + 
			"Partida, COSFAOL.FCGLSUB SubPartida, COSFAOL.FCGLALQPRO Producto, " + 
			"COSFAOL.FCGLINQ PorCuenta, COSFAOL.FCGLINMO Inmovilizado,	COSFAOL.FCGLAD1 CCosto1, " + 
			"COSFAOL.FCGLAD2 CCosto2, COSFAOL.FCGLAD3 CCosto3, COSFAOL.FCGLAD4 CCosto4, " + 
			"COSFAOL.FCGLGE1 GEstructura1, COSFAOL.FCGLGE2 GEstructura2, COSFAOL.FCGLGE3 " + 
			"GEstructura3, COSFAOL.FCGLGE4 GEstructura4, COSFAOL.FCGLGE5 GEstructura5, " + 
			"COSFAOL.FCGLGPT Trabajador, COSFAOL.FCGLCTA1 Cuenta_Contable, " + 
			"COSFAOL.FCGLAST Asiento FROM COSFAOL LEFT JOIN REPRO ON " + 
			"(COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN IVAS ON " + 
			"(COSFAOL.FCGLIVAC = IVAS.IVASCOD) LEFT JOIN OBRAS ON " + 
			"(COSFAOL.FCGLOBR = OBRAS.OBRCOD) WHERE COSFAOL.FCGLCOSTO = 'OB'" + 
			"Union SELECT Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || " + 
			"' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM(PROMOCIO.PROMEMIBC) Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Total, " + 
			"DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC,'[' || " + 
			"TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) Concepto, " + 
			"COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, COSFAOL.FCGLDES Descompuesto, " + 
			"COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE Presupuesto, COSFAOL.FCGLPAR " + 
			"Partida, COSFAOL.FCGLSUB SubPartida, COSFAOL.FCGLALQPRO Producto, " + 
			"COSFAOL.FCGLINQ PorCuenta, COSFAOL.FCGLINMO Inmovilizado, COSFAOL.FCGLAD1 CCosto1, " + 
			"COSFAOL.FCGLAD2 CCosto2, COSFAOL.FCGLAD3 CCosto3, COSFAOL.FCGLAD4 CCosto4, " + 
			"COSFAOL.FCGLGE1 GEstructura1, COSFAOL.FCGLGE2 GEstructura2, COSFAOL.FCGLGE3 " + 
			"GEstructura3, COSFAOL.FCGLGE4 GEstructura4, COSFAOL.FCGLGE5 GEstructura5, " + 
			"COSFAOL.FCGLGPT Trabajador, COSFAOL.FCGLCTA1 Cuenta_Contable, " + 
			"COSFAOL.FCGLAST Asiento FROM COSFAOL LEFT JOIN REPRO ON " + 
			"(COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN IVAS ON " + 
			"(COSFAOL.FCGLIVAC = IVAS.IVASCOD) LEFT JOIN PROMOCIO ON " + 
			"(COSFAOL.FCGLPROM = PROMOCIO.PROMCOD) WHERE COSFAOL.FCGLCOSTO in ('PR','AL') " + 
			"Union SELECT Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || " + 
			"' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM(INMOVILI.INMEMPCOD) Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Total, " + 
			"DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC,'[' || " + 
			"TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) Concepto, " + 
			"COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, COSFAOL.FCGLDES Descompuesto, " + 
			"COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE Presupuesto, COSFAOL.FCGLPAR " + 
			"Partida, COSFAOL.FCGLSUB SubPartida, COSFAOL.FCGLALQPRO Producto, " + 
			"COSFAOL.FCGLINQ PorCuenta, COSFAOL.FCGLINMO Inmovilizado, COSFAOL.FCGLAD1 " + 
			"CCosto1, COSFAOL.FCGLAD2 CCosto2, COSFAOL.FCGLAD3 CCosto3, COSFAOL.FCGLAD4 " + 
			"CCosto4, COSFAOL.FCGLGE1 GEstructura1, COSFAOL.FCGLGE2 GEstructura2, " + 
			"COSFAOL.FCGLGE3 GEstructura3, COSFAOL.FCGLGE4 GEstructura4, COSFAOL.FCGLGE5 " + 
			"GEstructura5, COSFAOL.FCGLGPT Trabajador, COSFAOL.FCGLCTA1 Cuenta_Contable, " + 
			"COSFAOL.FCGLAST Asiento FROM COSFAOL LEFT JOIN REPRO ON " + 
			"(COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN IVAS ON " + 
			"(COSFAOL.FCGLIVAC = IVAS.IVASCOD) LEFT JOIN INMOVILI ON " + 
			"(COSFAOL.FCGLINMO = INMOVILI.INMCOD) WHERE COSFAOL.FCGLCOSTO in ('GI','CI') " + 
			"Union SELECT Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || " + 
			"' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM(ADMON1.ADEMP) Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Total, " + 
			"DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC,'[' || " + 
			"TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) Concepto, " + 
			"COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, COSFAOL.FCGLDES Descompuesto, " + 
			"COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE Presupuesto, COSFAOL.FCGLPAR " + 
			"Partida, COSFAOL.FCGLSUB SubPartida, COSFAOL.FCGLALQPRO Producto, " + 
			"COSFAOL.FCGLINQ PorCuenta, COSFAOL.FCGLINMO Inmovilizado, COSFAOL.FCGLAD1 " + 
			"CCosto1, COSFAOL.FCGLAD2 CCosto2, COSFAOL.FCGLAD3 CCosto3, COSFAOL.FCGLAD4 " + 
			"CCosto4, COSFAOL.FCGLGE1 GEstructura1, COSFAOL.FCGLGE2 GEstructura2, " + 
			"COSFAOL.FCGLGE3 GEstructura3, COSFAOL.FCGLGE4 GEstructura4, COSFAOL.FCGLGE5 " + 
			"GEstructura5, COSFAOL.FCGLGPT Trabajador, COSFAOL.FCGLCTA1 Cuenta_Contable, " + 
			"COSFAOL.FCGLAST Asiento FROM COSFAOL LEFT JOIN REPRO ON " + 
			"(COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN IVAS ON " + 
			"(COSFAOL.FCGLIVAC = IVAS.IVASCOD) LEFT JOIN ADMON1 ON " + 
			"(COSFAOL.FCGLAD1 = ADMON1.ADCOD1) WHERE COSFAOL.FCGLCOSTO = 'CC' " + 
			"Union SELECT Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || " + 
			"' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM(GESTRU1.GEEMP) Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Total, " + 
			"DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC,'[' || " + 
			"TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) Concepto, " + 
			"COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, COSFAOL.FCGLDES Descompuesto, " + 
			"COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE Presupuesto, COSFAOL.FCGLPAR " + 
			"Partida, COSFAOL.FCGLSUB SubPartida, COSFAOL.FCGLALQPRO Producto, " + 
			"COSFAOL.FCGLINQ PorCuenta, COSFAOL.FCGLINMO Inmovilizado, " + 
			"COSFAOL.FCGLAD1 CCosto1, COSFAOL.FCGLAD2 CCosto2, COSFAOL.FCGLAD3 CCosto3, " + 
			"COSFAOL.FCGLAD4 CCosto4, COSFAOL.FCGLGE1 GEstructura1, COSFAOL.FCGLGE2 " + 
			"GEstructura2, COSFAOL.FCGLGE3 GEstructura3, COSFAOL.FCGLGE4 GEstructura4, " + 
			"COSFAOL.FCGLGE5 GEstructura5, COSFAOL.FCGLGPT Trabajador, " + 
			"COSFAOL.FCGLCTA1 Cuenta_Contable, COSFAOL.FCGLAST Asiento FROM COSFAOL " + 
			"LEFT JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN " + 
			"IVAS ON (COSFAOL.FCGLIVAC = IVAS.IVASCOD) LEFT JOIN GESTRU1 ON " + 
			"(COSFAOL.FCGLGE1 = GESTRU1.GECOD1) WHERE COSFAOL.FCGLCOSTO = 'GE' " + 
			"Union SELECT Decode(COSFAOL.FCGALBFAC,'A','Albarán','F','Factura') Tipo, " + 
			"COSFAOL.PRRCOD Proveedor, TRIM(REPRO.PRREMPR) || TRIM(REPRO.PRRAPE1) || " + 
			"' ' || TRIM(REPRO.PRRAPE2) || TRIM(',' || REPRO.PRRNOM) Nombre, COSFAOL.FCGNRO " + 
			"Numero, COSFAOL.FCGFEC Fecha, COSFAOL.FCGLCON Linea, TRIM(COSFAOL.EMIBCOD) " + 
			"Empresa_Origen, TRIM((SELECT MAX(TRAEMP) FROM TRABAJA1 WHERE (TRAFEAL <= COSFAOL.FCGFEC) " + 
			"and (TRAFEBA >= COSFAOL.FCGFEC OR TRAFEBA = '01/01/0001' OR TRAFEBA is null) " + 
			"AND TRAORDEN = COSFAOL.FCGLGPT)) as  Empresa_Destino, COSFAOL.FCGLCOSTO " + 
			"Centro_Costo, COSFAOL.FCGLUNI Unidades, COSFAOL.FCGLPREC Precio, " + 
			"COSFAOL.FCGLDTO Descuento, Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100))),2) Base_Imponible, COSFAOL.FCGLIVAC Codigo_IVA, " + 
			"IVAS.IVASPOR Porcentaje_IVA, Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * " + 
			"(1-(COSFAOL.FCGLDTO/100)))) * (IVAS.IVASPOR/100),2) Importe_IVA, " + 
			"Round(COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100))),2) + " + 
			"Round((COSFAOL.FCGLUNI * (COSFAOL.FCGLPREC * (1-(COSFAOL.FCGLDTO/100)))) * " + 
			"(IVAS.IVASPOR/100),2) Total, DECODE(length(trim(COSFAOL.FCGLCODART)),null,COSFAOL.FCGLCONC," + 
			"'[' || TRIM(COSFAOL.FCGLCODART) || '] ' || TRIM(COSFAOL.FCGLDESART)) Concepto, " + 
			"COSFAOL.FCGLOBR Obra, COSFAOL.FCGLCAP Capitulo, COSFAOL.FCGLDES Descompuesto, " + 
			"COSFAOL.FCGLPROM Promocion, COSFAOL.FCGLPRE Presupuesto, COSFAOL.FCGLPAR Partida, " + 
			"COSFAOL.FCGLSUB SubPartida, COSFAOL.FCGLALQPRO Producto, COSFAOL.FCGLINQ PorCuenta, " + 
			"COSFAOL.FCGLINMO Inmovilizado, COSFAOL.FCGLAD1 CCosto1, COSFAOL.FCGLAD2 CCosto2, " + 
			"COSFAOL.FCGLAD3 CCosto3, COSFAOL.FCGLAD4 CCosto4, COSFAOL.FCGLGE1 GEstructura1, " + 
			"COSFAOL.FCGLGE2 GEstructura2, COSFAOL.FCGLGE3 GEstructura3, COSFAOL.FCGLGE4 " + 
			"GEstructura4, COSFAOL.FCGLGE5 GEstructura5, COSFAOL.FCGLGPT Trabajador, " + 
			"COSFAOL.FCGLCTA1 Cuenta_Contable, COSFAOL.FCGLAST Asiento FROM COSFAOL LEFT " + 
			"JOIN REPRO ON (COSFAOL.PRRCOD = REPRO.PRRCOD) INNER JOIN IVAS ON " + 
			"(COSFAOL.FCGLIVAC = IVAS.IVASCOD) WHERE COSFAOL.FCGLCOSTO = 'GP' " + 
			"Union SELECT 'Gasto/Ingreso' Tipo, 0 Proveedor, ' ' Nombre, TO_CHAR(COSGIOL.GICONT) " + 
			"Numero, COSGIOL.GILFECH Fecha, COSGIOL.GILCONT Linea, TRIM(COSGIOL.GIEMP) " + 
			"Empresa_Origen, TRIM(COSGIOL.GIEMP) Empresa_Destino, COSGIOL.GILCOSTO Centro_Costo, " + 
			"0 Unidades, 0 Precio, 0 Descuento, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP," + 
			"'I',COSGIOL.GILIMP * -1) Base_Imponible, ' ' Codigo_IVA, 0 Porcentaje_IVA, " + 
			"0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, " + 
			"COSGIOL.GILCAP Capitulo, COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, " + 
			"COSGIOL.GILPR Presupuesto, COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, " + 
			"COSGIOL.GILALQPRO Producto, COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado, " + 
			"COSGIOL.GILAD1 CCosto1, COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, COSGIOL.GILAD4 " + 
			"CCosto4, COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, COSGIOL.GILGE3 " + 
			"GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 GEstructura5, COSGIOL.GILGPT " + 
			"Trabajador, COSGIOL.GILCTA Cuenta_Contable, COSGIOL.GILAST Asiento FROM COSGIOL " + 
			"WHERE COSGIOL.GILCOSTO = ' ' Union SELECT 'Gasto/Ingreso' Tipo, 0 Proveedor, " + 
			"' ' Nombre, TO_CHAR(COSGIOL.GICONT) Numero, COSGIOL.GILFECH Fecha, " + 
			"COSGIOL.GILCONT Linea, TRIM(COSGIOL.GIEMP) Empresa_Origen, TRIM(OBRAS.OBREMP) " + 
			"Empresa_Destino, COSGIOL.GILCOSTO Centro_Costo, 0 Unidades, 0 Precio, 0 Descuento, " + 
			"DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Base_Imponible, " + 
			"' ' Codigo_IVA, 0 Porcentaje_IVA, 0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, " + 
			"COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, COSGIOL.GILCAP Capitulo, " + 
			"COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, COSGIOL.GILPR Presupuesto, " + 
			"COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, COSGIOL.GILALQPRO Producto, " + 
			"COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado,	COSGIOL.GILAD1 CCosto1, " + 
			"COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, COSGIOL.GILAD4 CCosto4, " + 
			"COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, COSGIOL.GILGE3 " + 
			"GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 GEstructura5, " + 
			"COSGIOL.GILGPT Trabajador, COSGIOL.GILCTA Cuenta_Contable, COSGIOL.GILAST Asiento " + 
			"FROM COSGIOL LEFT JOIN OBRAS ON (COSGIOL.GILOBR = OBRAS.OBRCOD) WHERE " + 
			"COSGIOL.GILCOSTO = 'OB' Union SELECT 'Gasto/Ingreso' Tipo, 0 Proveedor, ' ' Nombre, " + 
			"TO_CHAR(COSGIOL.GICONT) Numero, COSGIOL.GILFECH Fecha, COSGIOL.GILCONT Linea, " + 
			"TRIM(COSGIOL.GIEMP) Empresa_Origen, TRIM(PROMOCIO.PROMEMIBC) Empresa_Destino, " + 
			"COSGIOL.GILCOSTO Centro_Costo, 0 Unidades, 0 Precio, 0 Descuento, " + 
			"DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Base_Imponible, " + 
			"' ' Codigo_IVA, 0 Porcentaje_IVA, 0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, " + 
			"COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, COSGIOL.GILCAP Capitulo, " + 
			"COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, COSGIOL.GILPR Presupuesto, " + 
			"COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, COSGIOL.GILALQPRO Producto, " + 
			"COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado, COSGIOL.GILAD1 CCosto1, " + 
			"COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, COSGIOL.GILAD4 CCosto4, " + 
			"COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, COSGIOL.GILGE3 " + 
			"GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 GEstructura5, " + 
			"COSGIOL.GILGPT Trabajador, COSGIOL.GILCTA Cuenta_Contable, COSGIOL.GILAST " + 
			"Asiento FROM COSGIOL LEFT JOIN PROMOCIO ON (COSGIOL.GILPROM = PROMOCIO.PROMCOD) " + 
			"WHERE COSGIOL.GILCOSTO IN ('PR','AL') Union SELECT 'Gasto/Ingreso' Tipo, 0 " + 
			"Proveedor, ' ' Nombre, TO_CHAR(COSGIOL.GICONT) Numero, COSGIOL.GILFECH Fecha, " + 
			"COSGIOL.GILCONT Linea, TRIM(COSGIOL.GIEMP) Empresa_Origen, TRIM(INMOVILI.INMEMPCOD) " + 
			"Empresa_Destino, COSGIOL.GILCOSTO Centro_Costo, 0 Unidades, 0 Precio, 0 Descuento, " + 
			"DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Base_Imponible, " + 
			"' ' Codigo_IVA, 0 Porcentaje_IVA, 0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, " + 
			"COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, COSGIOL.GILCAP Capitulo, " + 
			"COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, COSGIOL.GILPR Presupuesto, " + 
			"COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, COSGIOL.GILALQPRO Producto, " + 
			"COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado, COSGIOL.GILAD1 CCosto1, " + 
			"COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, COSGIOL.GILAD4 CCosto4, " + 
			"COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, COSGIOL.GILGE3 " + 
			"GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 GEstructura5, " + 
			"COSGIOL.GILGPT Trabajador, COSGIOL.GILCTA Cuenta_Contable, " + 
			"COSGIOL.GILAST Asiento FROM COSGIOL LEFT JOIN INMOVILI ON " + 
			"(COSGIOL.GILINMO = INMOVILI.INMCOD) WHERE COSGIOL.GILCOSTO = 'GI' " + 
			"Union SELECT 'Gasto/Ingreso' Tipo, 0 Proveedor, ' ' Nombre, TO_CHAR(COSGIOL.GICONT) " + 
			"Numero, COSGIOL.GILFECH Fecha, COSGIOL.GILCONT Linea, TRIM(COSGIOL.GIEMP) " + 
			"Empresa_Origen, TRIM(ADMON1.ADEMP) Empresa_Destino, COSGIOL.GILCOSTO Centro_Costo, " + 
			"0 Unidades, 0 Precio, 0 Descuento, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP," + 
			"'I',COSGIOL.GILIMP * -1) Base_Imponible, ' ' Codigo_IVA, 0 Porcentaje_IVA, " + 
			"0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, " + 
			"COSGIOL.GILCAP Capitulo, COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, " + 
			"COSGIOL.GILPR Presupuesto, COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, " + 
			"COSGIOL.GILALQPRO Producto, COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado, " + 
			"COSGIOL.GILAD1 CCosto1, COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, " + 
			"COSGIOL.GILAD4 CCosto4, COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, " + 
			"COSGIOL.GILGE3 GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 " + 
			"GEstructura5, COSGIOL.GILGPT Trabajador, COSGIOL.GILCTA Cuenta_Contable, " + 
			"COSGIOL.GILAST Asiento FROM COSGIOL LEFT JOIN ADMON1 ON " + 
			"(COSGIOL.GILAD1 = ADMON1.ADCOD1) WHERE COSGIOL.GILCOSTO = 'CC' Union SELECT " + 
			"'Gasto/Ingreso' Tipo, 0 Proveedor, ' ' Nombre, TO_CHAR(COSGIOL.GICONT) Numero, " + 
			"COSGIOL.GILFECH Fecha, COSGIOL.GILCONT Linea, TRIM(COSGIOL.GIEMP) Empresa_Origen, " + 
			"TRIM(GESTRU1.GEEMP) Empresa_Destino, COSGIOL.GILCOSTO Centro_Costo, 0 Unidades, " + 
			"0 Precio, 0 Descuento, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) " + 
			"Base_Imponible, ' ' Codigo_IVA, 0 Porcentaje_IVA, 0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, " + 
			"COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, COSGIOL.GILCAP Capitulo, " + 
			"COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, COSGIOL.GILPR Presupuesto, " + 
			"COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, COSGIOL.GILALQPRO Producto, " + 
			"COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado, COSGIOL.GILAD1 CCosto1, " + 
			"COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, COSGIOL.GILAD4 CCosto4, " + 
			"COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, COSGIOL.GILGE3 " + 
			"GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 GEstructura5, " + 
			"COSGIOL.GILGPT Trabajador, COSGIOL.GILCTA Cuenta_Contable, COSGIOL.GILAST Asiento " + 
			"FROM COSGIOL LEFT JOIN GESTRU1 ON (COSGIOL.GILGE1 = GESTRU1.GECOD1) WHERE " + 
			"COSGIOL.GILCOSTO = 'GE' Union SELECT 'Gasto/Ingreso' Tipo, 0 Proveedor, ' ' Nombre, " + 
			"TO_CHAR(COSGIOL.GICONT) Numero, COSGIOL.GILFECH Fecha, COSGIOL.GILCONT Linea, " + 
			"TRIM(COSGIOL.GIEMP) Empresa_Origen, TRIM((SELECT MAX(TRAEMP) FROM TRABAJA1 WHERE " + 
			"(TRAFEAL <= COSGIOL.GILFECH) and (TRAFEBA >= COSGIOL.GILFECH OR TRAFEBA = '01/01/0001' OR " + 
			"TRAFEBA is null) AND TRAORDEN = COSGIOL.GILGPT)) as Empresa_Destino, " + 
			"COSGIOL.GILCOSTO Centro_Costo, 0 Unidades, 0 Precio, 0 Descuento, " + 
			"DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Base_Imponible, " + 
			"' ' Codigo_IVA, 0 Porcentaje_IVA, 0 Importe_IVA, DECODE(COSGIOL.GILTIP,'G',COSGIOL.GILIMP,'I',COSGIOL.GILIMP * -1) Total, " + 
			"COSGIOL.GILConce Concepto, COSGIOL.GILOBR Obra, COSGIOL.GILCAP Capitulo, " + 
			"COSGIOL.GILDES Descompuesto, COSGIOL.GILPROM Promocion, COSGIOL.GILPR Presupuesto, " + 
			"COSGIOL.GILPAR Partida, COSGIOL.GILSUB SubPartida, COSGIOL.GILALQPRO Producto, " + 
			"COSGIOL.GILINQ PorCuenta, COSGIOL.GILINMO Inmovilizado, COSGIOL.GILAD1 CCosto1, " + 
			"COSGIOL.GILAD2 CCosto2, COSGIOL.GILAD3 CCosto3, COSGIOL.GILAD4 CCosto4, " + 
			"COSGIOL.GILGE1 GEstructura1, COSGIOL.GILGE2 GEstructura2, COSGIOL.GILGE3 " + 
			"GEstructura3, COSGIOL.GILGE4 GEstructura4, COSGIOL.GILGE5 GEstructura5, " + 
			"COSGIOL.GILGPT Trabajador, COSGIOL.GILCTA Cuenta_Contable, COSGIOL.GILAST Asiento " + 
			"FROM COSGIOL WHERE COSGIOL.GILCOSTO = 'GP'"

			};
			// Runs the statements one at a time in array order. The array holds a single view
			// definition, so any statement added to it runs after the view is built, and only if
			// the view statement succeeded.
			foreach (string qGenImporta in queries) {
				// Each statement is DDL and yields no result set, so it is sent through
				// ExecuteNonQuery and nothing from the call is read.
				objBBDD.ExecuteNonQuery(qGenImporta);
			}
			} catch (Exception e)	{ 
				// The fixed message names the view, so the logged failure can be tied to this
				// definition whatever the database error text says.
				string[] telement = { "Error al crear la vista VL_MAT_EMPRESA" } ;
				// Passes the exception together with the message array to Log.LogException before
				// the exception leaves the method.
				Log.LogException(e, telement);
				// Rethrows so callers still see the failure. Without this the method would return
				// normally, and the caller could assume the view exists.
				throw (e) ;
			}
		}
	}

}
