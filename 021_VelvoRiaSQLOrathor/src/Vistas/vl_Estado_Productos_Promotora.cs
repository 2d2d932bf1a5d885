/*
 * Builds an Oracle view, vl_Estado_Productos_Promotora, that lists products with a computed
 * Estado, their prices and their reservation and payment figures. Each of the four static builders
 * sends one CREATE OR REPLACE statement through the given BBDD object, so whichever builder ran
 * last decides the view's columns. Construir1 adds a filter on ProdBajFec, Construir2 adds rental
 * prices and owner data, and Construir3 adds layout features and the promotion's postal location.
 * Each failure is logged through Log.LogException and then rethrown to the caller.
 */
#region << Using >>
using System;
using BrariTor;
using Zalvovex.BasesDatos;
#endregion << Using >>

namespace VelvoRia.SQLOrathor.Vistas
{
  /// <summary>
  /// The class has no fields and only static methods, so the database view is the only thing shared
  /// between calls. In every variant the five SELECT branches are combined by position, and Oracle
  /// takes the view's column names from the first (Libre) branch only. That is why the view exposes
  /// Vendedor and FASE_II even though the later branches write Vendedor.CoAgeDen and FaseII. Any
  /// column that is added or moved must go at the same position, with a compatible type, in all
  /// five branches, or the CREATE statement fails.
  /// </summary>
  public class vl_Estado_Productos_Promotora
  {
    #region << Construir >>
    /// <summary>
    /// Construir la vista de Estado de Productos.
    /// </summary>
    /// <param name="objBBDD">BBDD necesaria para conectarse a la base de datos</param>
    public static void Construir(BBDD objBBDD)
    {
      // objBBDD is dereferenced here, before the try, so a null argument raises a
      // NullReferenceException that skips the logging catch below. Every later step of this method
      // also goes through objBBDD.
      SQL objSql = objBBDD.SQL;

      // The reserved-state branches of the statement built here link a product to its reservation
      // by three keys: Reservas.EmibCod equal to the promotion's company, ReNro equal to ProdRes,
      // and RePrCod equal to ProdCod. The inner join to Res_Cabe then keeps only the Reservas row
      // whose ReRen equals Res_Cabe.RerUlt. Titulare and Sennales key on that same EmibCod, ReNro
      // and ReRen. A product whose ProdRes has no such Reservas or Res_Cabe row drops out of every
      // non-Libre branch.
      try
      {
        // The five branches set Estado from the product and its reservation. Libre means ProdRes
        // is 0. Reservado means ReEst is V or v, and Contratado means X or x. For E or e,
        // Escriturado means ProdEntFec and ProdEscFec both differ from '01/01/0001' and are not
        // later than SYSDATE; Entregado means ProdEntFec passes that test and ProdEscFec equals
        // the literal. An E/e product with an unset or future delivery date, or a future deed
        // date, matches no branch and is missing from the view. So is any ProdCod listed as
        // ProAso_L.AsoCodPro. Libre rows fill reservation columns with blanks and zeros.
        string[] sqlQuerys = new string[] {
   @"CREATE OR REPLACE VIEW vl_Estado_Productos_Promotora as 
(
  SELECT Producto.ProdCod as CODIGO, 'Libre' as Estado, Producto.ProdTip as TIPO, 
  Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, 
  Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE,
  Producto.VentaAlquiler as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  '' as Vendedor, '' as Banco_Cliente, 
  '' as Agencia_Cliente, '' as Fecha_Fin_Contrato, '' as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  ' ' as NIF_TIT_PRINCIPAL,
  ' ' as NOMBRE_TIT_PRINCIPAL,
  ' ' as FECHA_RESERVA,
  ' ' as FECHA_CONTRATO,
  ' ' as FECHA_ESCRITURA,
  ' ' as FECHA_ENTREGA,
  0 as SEÑALES,
  0 as ENTRADA,
  0 as FASE_II,
  0 as FASE_IV,
  0 as SUBVENCIONES,
  0 as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod)
  WHERE Producto.ProdRes = 0 
  and Producto.ProdCod not in 
  (
    SELECT AsoCodPro 
    FROM ProAso_L
  )
UNION
SELECT Producto.ProdCod as CODIGO, 'Reservado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION,
  Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE 
, Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2 
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod)
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare  on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod)
  WHERE Producto.ProdRes <> 0 
  and Reservas.ReEst in ('V','v') and Titulare.ReTTip = 'P' and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Contratado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen,
 Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
 (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  WHERE Producto.ProdRes <> 0 
  and Reservas.ReEst in ('X','x') and Titulare.ReTTip = 'P' and
  Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION 
SELECT Producto.ProdCod as CODIGO, 'Escriturado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  WHERE Producto.ProdRes <> 0 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec <> '01/01/0001' and Producto.ProdEscFec <= (SELECT SYSDATE FROM DUAL)) 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Entregado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, 
  Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
 (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
 (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  WHERE Producto.ProdRes <> 0 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec = '01/01/0001') 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
)"
        };

        // Runs the statements in array order, one ExecuteNonQuery call each; the array holds a
        // single CREATE, so the loop runs once. If a statement is added and one entry throws, the
        // loop stops there and later entries are never sent.
        foreach (string sqlQuery in sqlQuerys)
        {
          // The statement text is fixed, so nothing is bound as a parameter. The result of
          // ExecuteNonQuery is not examined, so success is known only because no exception was
          // thrown.
          objBBDD.ExecuteNonQuery(sqlQuery);
        }
      }
      catch (Exception ex)
      {
        // The message names the view, not the method, and its text is the same in all four
        // builders.
        var myComments = new string[] { "Error al crear la vista vl_Estado_Productos_Promotora" };
        // Logging happens before the rethrow, so a record exists even when a caller catches the
        // exception and discards it.
        Log.LogException(ex, myComments);
        // The caller receives the same exception object. The method returns normally only when
        // every statement in the array has run.
        throw ex;
      }
    }
    #endregion << Construir >>

    #region << Construir1 >>
    /// <summary>
    /// Construir la vista de Estado de Productos, excluyendo los productos dados de baja.
    /// </summary>
    /// <param name="objBBDD">BBDD necesaria para conectarse a la base de datos</param>
    public static void Construir1(BBDD objBBDD)
    {
      // Reading the SQL property happens outside the try, so any exception from that getter
      // reaches the caller without going through Log.LogException.
      SQL objSql = objBBDD.SQL;

      // In the statement built here, the holder's name is TRIM(ClrEmpr) || TRIM(ClrApe1) || ' ' ||
      // TRIM(ClrApe2) || TRIM(',' || ClrNom). Oracle skips null operands in ||, so ClrEmpr null,
      // ClrApe1 'X', ClrApe2 'Y' and ClrNom 'Z' give 'X Y,Z'. The FECHA_ columns pass each date
      // through To_Char and DECODE, so a value whose text equals '01/01/01' is replaced by ''.
      // That text depends on the session's date format, and so do the WHERE comparisons of dates
      // with string literals such as '01/01/0001'.
      try
      {
        // The five branches match Construir's, plus a condition in each that ProdBajFec equals
        // '01/01/0001' or is null; products with any other ProdBajFec never appear. SEÑALES sums
        // Sennales.ResImp for the reservation, and DECODE gives 0 when there are none. ENTRADA is
        // ReF1Imp minus that sum. FaseII is PRECIO_VENTA minus HIPOTECA, ReF1Imp, ReF4Imp, ReF4Sub
        // and ReF4FEsc. Example: ReF1Imp 20000 with señales of 6000 and 4000 gives SEÑALES 10000
        // and ENTRADA 10000. A price of 120000 with mortgage 80000, ReF4Imp 10000, ReF4Sub 0 and
        // ReF4FEsc 5000 gives FaseII 5000.
        string[] sqlQuerys = new string[] {
   @"CREATE OR REPLACE VIEW vl_Estado_Productos_Promotora as (
  SELECT Producto.ProdCod as CODIGO, 'Libre' as Estado, Producto.ProdTip as TIPO, 
  Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, 
  Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE,
  Producto.VentaAlquiler as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  '' as Vendedor, '' as Banco_Cliente, 
  '' as Agencia_Cliente, '' as Fecha_Fin_Contrato, '' as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  ' ' as NIF_TIT_PRINCIPAL,
  ' ' as NOMBRE_TIT_PRINCIPAL,
  ' ' as FECHA_RESERVA,
  ' ' as FECHA_CONTRATO,
  ' ' as FECHA_ESCRITURA,
  ' ' as FECHA_ENTREGA,
  0 as SEÑALES,
  0 as ENTRADA,
  0 as FASE_II,
  0 as FASE_IV,
  0 as SUBVENCIONES,
  0 as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod)
  WHERE Producto.ProdRes = 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Producto.ProdCod not in 
  (
    SELECT AsoCodPro 
    FROM ProAso_L
  )
UNION
SELECT Producto.ProdCod as CODIGO, 'Reservado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION,
  Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE 
, Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2 
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare  on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod)
  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('V','v') and Titulare.ReTTip = 'P' and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Contratado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen,
 Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
 (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('X','x') and Titulare.ReTTip = 'P' and
  Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION 
SELECT Producto.ProdCod as CODIGO, 'Escriturado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec <> '01/01/0001' and Producto.ProdEscFec <= (SELECT SYSDATE FROM DUAL)) 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Entregado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, 
  Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
 (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
 (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  WHERE Producto.ProdRes <> 0 
  and  (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec = '01/01/0001') 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
)"
        };

        // CREATE OR REPLACE overwrites whatever definition the view had, including one made by
        // Construir2 or Construir3. After this loop the view has Construir1's columns, so queries
        // that use the owner or location columns fail until a later builder runs.
        foreach (string sqlQuery in sqlQuerys)
        {
          // Without FORCE, Oracle refuses to create the view when a referenced table or column,
          // such as ProdBajFec, does not exist. The error goes to the catch below, and the
          // existing view definition stays unchanged.
          objBBDD.ExecuteNonQuery(sqlQuery);
        }
      }
      catch (Exception ex)
      {
        // This catch is reached for any exception type thrown inside the try, not only database
        // errors. The array passed on holds a single entry.
        var myComments = new string[] { "Error al crear la vista vl_Estado_Productos_Promotora" };
        // If LogException itself throws, that new exception leaves the method instead of ex, and
        // the rethrow below never runs.
        Log.LogException(ex, myComments);
        // Nothing runs after this rethrow. No cleanup is needed because this method opens no
        // resource of its own and leaves all connection handling to objBBDD.
        throw ex;
      }
    }
    #endregion << Construir1 >>

    #region << Construir2 >>
    /// <summary>
    /// Construir la vista de Estado de Productos con los precios de alquiler y el propietario.
    /// </summary>
    /// <param name="objBBDD">BBDD necesaria para conectarse a la base de datos</param>
    public static void Construir2(BBDD objBBDD)
    {
      SQL objSql = objBBDD.SQL;

      // The reserved-state branches left join Titulare, but their WHERE clause requires
      // Titulare.ReTTip = 'P'. A comparison with null is never true, so a reservation with no
      // Titulare row of type 'P' yields no row at all. Clientes and Vendedor stay optional; a
      // missing match only leaves the name or seller columns null. A reservation with two 'P'
      // holders yields two rows, and UNION removes a row only when every column repeats.
      try
      {
        // Adds, at the same positions in all five branches, the raw rental fields ProdPvBa,
        // ProdPvMu and ProdPvOC, and Muebles ('N' becomes 'No', 'S' becomes 'Si', anything else
        // null). It also adds the owner code CltCod and an owner name taken from TeCli through a
        // left join. A product with no TeCli match stays listed, and its owner name holds only the
        // two separating spaces. PRECIO_ALQUILER, unlike Precio_Alquiler_Base, adds the ProdPvAlq
        // of linked ProAso_L products with AsoFact 'S': 800 plus linked 50 and 30 gives 880.
        string[] sqlQuerys = new string[] {
   @"CREATE OR REPLACE FORCE VIEW vl_Estado_Productos_Promotora as (
  SELECT Producto.ProdCod as CODIGO, 'Libre' as Estado, Producto.ProdTip as TIPO, 
  Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, 
  Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE,
  Producto.VentaAlquiler as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  '' as Vendedor, '' as Banco_Cliente, 
  '' as Agencia_Cliente, '' as Fecha_Fin_Contrato, '' as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  ' ' as NIF_TIT_PRINCIPAL,
  ' ' as NOMBRE_TIT_PRINCIPAL,
  ' ' as FECHA_RESERVA,
  ' ' as FECHA_CONTRATO,
  ' ' as FECHA_ESCRITURA,
  ' ' as FECHA_ENTREGA,
  0 as SEÑALES,
  0 as ENTRADA,
  0 as FASE_II,
  0 as FASE_IV,
  0 as SUBVENCIONES,
  0 as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod)
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  WHERE Producto.ProdRes = 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Producto.ProdCod not in 
  (
    SELECT AsoCodPro 
    FROM ProAso_L
  )
UNION
SELECT Producto.ProdCod as CODIGO, 'Reservado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION,
  Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE 
, Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2 
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare  on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod)
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('V','v') and Titulare.ReTTip = 'P' and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Contratado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen,
 Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
 Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre, 
 (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  WHERE Producto.ProdRes <> 0 and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('X','x') and Titulare.ReTTip = 'P' and
  Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION 
SELECT Producto.ProdCod as CODIGO, 'Escriturado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
 (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod)
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec <> '01/01/0001' and Producto.ProdEscFec <= (SELECT SYSDATE FROM DUAL)) 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Entregado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
(
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
 Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
(
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  WHERE Producto.ProdRes <> 0 
  and  (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec = '01/01/0001') 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
)"
        };

        // The builders differ only in columns and filters, so the order of calls matters. Running
        // Construir2 after Construir3 removes the Atico, ASEOS and location columns again, and
        // running Construir or Construir1 afterwards also drops the owner and rental columns.
        foreach (string sqlQuery in sqlQuerys)
        {
          // With FORCE, Oracle creates the view even when a referenced table such as TeCli is
          // missing or not granted. The view is then stored as invalid, and the error shows up
          // only when the view is queried. This call can therefore succeed while the view is
          // unusable.
          objBBDD.ExecuteNonQuery(sqlQuery);
        }
      }
      catch (Exception ex)
      {
        // Because the statement uses FORCE, the failures that reach this catch are the ones FORCE
        // does not cover, such as a syntax error in the text or a failed connection.
        var myComments = new string[] { "Error al crear la vista vl_Estado_Productos_Promotora" };
        // This method logs and then rethrows, so a caller that also logs the exception will record
        // the same failure twice.
        Log.LogException(ex, myComments);
        // Because the exception leaves the method, a caller that builds several views in sequence
        // stops here unless it catches. No partial state can arise inside this method, since it
        // sends only one statement.
        throw ex;
      }
    }
    #endregion << Construir2 >>

    #region << Construir3 >>
    /// <summary>
    /// Construir la vista de Estado de Productos con características y localización de la promoción.
    /// </summary>
    /// <param name="objBBDD">BBDD necesaria para conectarse a la base de datos</param>
    public static void Construir3(BBDD objBBDD)
    {
      SQL objSql = objBBDD.SQL;

      // The feature columns in the statement built here use DECODE with no default.
      // AireAcondicionado 1 gives 'Si', 0 gives 'No', and any other value, such as 2, gives null.
      // ProdCarAti, ProdCarDup, ProdCarNor and ProdAlMu likewise map only 'S' and 'N'.
      try
      {
        // Extends Construir2's statement in every branch with the Atico, Duplex and Normal flags,
        // M2_Terraza, Baños and an ASEOS subquery. After FIRMA_ESCRITURAS it adds postal code,
        // town, province and country, reached by left joins from Promocio.PromCPCod through
        // CPostale, Provinci and Pais. A missing link leaves that and the later location columns
        // null without dropping the product. ASEOS reads CANTIDAD for the characteristic described
        // as 'Nº Aseo': no match gives null, and more than one match for a product makes Oracle
        // raise an error when the view is queried.
        string[] sqlQuerys = new string[] {
   @"CREATE OR REPLACE FORCE VIEW vl_Estado_Productos_Promotora as (
  SELECT Producto.ProdCod as CODIGO, 'Libre' as Estado, Producto.ProdTip as TIPO, 
  Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, 
  Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE,
  Producto.VentaAlquiler as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
DECODE(Producto.ProdCarAti,'N','No','S','Si') as Atico, DECODE(Producto.ProdCarDup,'N','No','S','Si') as Duplex,  DECODE(Producto.ProdCarNor,'N','No','S','Si') as Normal, 
 Producto.ProdCarMTE as M2_Terraza, Producto.ProdCarNBA as Baños, 
 (SELECT PRODUCTOCARACTERISTICAS.CANTIDAD FROM PRODUCTOCARACTERISTICAS INNER JOIN PRODUCTOCARACTERISTICASGEN ON (PRODUCTOCARACTERISTICAS.PRODUCTOCARACTERISTICASGENCOD = PRODUCTOCARACTERISTICASGEN.PRODUCTOCARACTERISTICASGENCOD) WHERE PRODUCTOCARACTERISTICAS.PRODCOD = PRODUCTO.PRODCOD AND PRODUCTOCARACTERISTICASGEN.DESCRIPCION = 'Nº Aseo' ) ASEOS,
  '' as Vendedor, '' as Banco_Cliente, 
  '' as Agencia_Cliente, '' as Fecha_Fin_Contrato, '' as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  ' ' as NIF_TIT_PRINCIPAL,
  ' ' as NOMBRE_TIT_PRINCIPAL,
  ' ' as FECHA_RESERVA,
  ' ' as FECHA_CONTRATO,
  ' ' as FECHA_ESCRITURA,
  ' ' as FECHA_ENTREGA,
  0 as SEÑALES,
  0 as ENTRADA,
  0 as FASE_II,
  0 as FASE_IV,
  0 as SUBVENCIONES,
  0 as FIRMA_ESCRITURAS, 
   CPostale.CPosACod Codigo_Postal, CPostale.CPosPob Poblacion, Provinci.RegiDen Provincia, Pais.PaisNom Pais 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod)
  left join TeCli on (Producto.CltCod = TeCli.CltCod)  
left join CPostale on (Promocio.PromCPCod = CPostale.CPosCod) 
  left join Provinci on (CPostale.RegiCod = Provinci.RegiCod) 
  left join Pais on (Provinci.PaisCod = Pais.PaisCod)


  WHERE Producto.ProdRes = 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Producto.ProdCod not in 
  (
    SELECT AsoCodPro 
    FROM ProAso_L
  )
UNION
SELECT Producto.ProdCod as CODIGO, 'Reservado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION,
  Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE 
, Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
DECODE(Producto.ProdCarAti,'N','No','S','Si') as Atico, DECODE(Producto.ProdCarDup,'N','No','S','Si') as Duplex,  DECODE(Producto.ProdCarNor,'N','No','S','Si') as Normal, 
 Producto.ProdCarMTE as M2_Terraza, Producto.ProdCarNBA as Baños, 
 (SELECT PRODUCTOCARACTERISTICAS.CANTIDAD FROM PRODUCTOCARACTERISTICAS INNER JOIN PRODUCTOCARACTERISTICASGEN ON (PRODUCTOCARACTERISTICAS.PRODUCTOCARACTERISTICASGENCOD = PRODUCTOCARACTERISTICASGEN.PRODUCTOCARACTERISTICASGENCOD) WHERE PRODUCTOCARACTERISTICAS.PRODCOD = PRODUCTO.PRODCOD AND PRODUCTOCARACTERISTICASGEN.DESCRIPCION = 'Nº Aseo' ) ASEOS,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2 
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS , 
   CPostale.CPosACod Codigo_Postal, CPostale.CPosPob Poblacion, Provinci.RegiDen Provincia, Pais.PaisNom Pais 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare  on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod)
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  left join CPostale on (Promocio.PromCPCod = CPostale.CPosCod) 
  left join Provinci on (CPostale.RegiCod = Provinci.RegiCod) 
  left join Pais on (Provinci.PaisCod = Pais.PaisCod)

  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('V','v') and Titulare.ReTTip = 'P' and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Contratado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
DECODE(Producto.ProdCarAti,'N','No','S','Si') as Atico, DECODE(Producto.ProdCarDup,'N','No','S','Si') as Duplex,  DECODE(Producto.ProdCarNor,'N','No','S','Si') as Normal, 
 Producto.ProdCarMTE as M2_Terraza, Producto.ProdCarNBA as Baños, 
 (SELECT PRODUCTOCARACTERISTICAS.CANTIDAD FROM PRODUCTOCARACTERISTICAS INNER JOIN PRODUCTOCARACTERISTICASGEN ON (PRODUCTOCARACTERISTICAS.PRODUCTOCARACTERISTICASGENCOD = PRODUCTOCARACTERISTICASGEN.PRODUCTOCARACTERISTICASGENCOD) WHERE PRODUCTOCARACTERISTICAS.PRODCOD = PRODUCTO.PRODCOD AND PRODUCTOCARACTERISTICASGEN.DESCRIPCION = 'Nº Aseo' ) ASEOS,
  Vendedor.CoAgeDen,
 Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
 Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre, 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS , 
   CPostale.CPosACod Codigo_Postal, CPostale.CPosPob Poblacion, Provinci.RegiDen Provincia, Pais.PaisNom Pais 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  left join CPostale on (Promocio.PromCPCod = CPostale.CPosCod) 
  left join Provinci on (CPostale.RegiCod = Provinci.RegiCod) 
  left join Pais on (Provinci.PaisCod = Pais.PaisCod)





  WHERE Producto.ProdRes <> 0 and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('X','x') and Titulare.ReTTip = 'P' and
  Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION 
SELECT Producto.ProdCod as CODIGO, 'Escriturado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
DECODE(Producto.ProdCarAti,'N','No','S','Si') as Atico, DECODE(Producto.ProdCarDup,'N','No','S','Si') as Duplex,  DECODE(Producto.ProdCarNor,'N','No','S','Si') as Normal, 
 Producto.ProdCarMTE as M2_Terraza, Producto.ProdCarNBA as Baños, 
 (SELECT PRODUCTOCARACTERISTICAS.CANTIDAD FROM PRODUCTOCARACTERISTICAS INNER JOIN PRODUCTOCARACTERISTICASGEN ON (PRODUCTOCARACTERISTICAS.PRODUCTOCARACTERISTICASGENCOD = PRODUCTOCARACTERISTICASGEN.PRODUCTOCARACTERISTICASGENCOD) WHERE PRODUCTOCARACTERISTICAS.PRODCOD = PRODUCTO.PRODCOD AND PRODUCTOCARACTERISTICASGEN.DESCRIPCION = 'Nº Aseo' ) ASEOS,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER,
  Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS , 
   CPostale.CPosACod Codigo_Postal, CPostale.CPosPob Poblacion, Provinci.RegiDen Provincia, Pais.PaisNom Pais 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  left join CPostale on (Promocio.PromCPCod = CPostale.CPosCod) 
  left join Provinci on (CPostale.RegiCod = Provinci.RegiCod) 
  left join Pais on (Provinci.PaisCod = Pais.PaisCod)



  WHERE Producto.ProdRes <> 0 
  and (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec <> '01/01/0001' and Producto.ProdEscFec <= (SELECT SYSDATE FROM DUAL)) 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
UNION
SELECT Producto.ProdCod as CODIGO, 'Entregado' as Estado, Producto.ProdTip as TIPO, Net08ComboTiposProducto.Descripcion as DESCRIPCION, Producto.ProdPmc as PROMOCION, Promocio.PromDen as NOMBRE, Promocio.PromEmibC as EMPRESA, Empresas.EmibDen as EMPRESA_NOMBRE, 
 Producto.VentaAlquiler  as Venta_Alquiler,
  Producto.ProdPortal as Portal, Producto.ProdPlanta as Planta, Producto.ProdPiso as Piso, Producto.ProdBloque as Bloque,
  Producto.ProdMCon as Metros_Construidos, Producto.ProdMUti as Metros_Utiles,
  Producto.ProdBanCod as Banco, Producto.ProdAgeCod as Agencia, Producto.ProdCarNDo as Dormitorios,
  DECODE(Producto.AireAcondicionado, 0, 'No', 1, 'Si') as Aire_Acondicionado,
  DECODE(Producto.Calefaccion, 0, 'No', 1, 'Si') as Calefaccion,
  DECODE(Producto.PorteroAutomatico, 0, 'No', 1, 'Si') as Portero_Automatico,
  DECODE(Producto.PuertaBlindada, 0, 'No', 1, 'Si') as Puerta_Blindada,
  DECODE(Producto.Ascensor, 0, 'No', 1, 'Si') as Ascensor,
DECODE(Producto.ProdCarAti,'N','No','S','Si') as Atico, DECODE(Producto.ProdCarDup,'N','No','S','Si') as Duplex,  DECODE(Producto.ProdCarNor,'N','No','S','Si') as Normal, 
 Producto.ProdCarMTE as M2_Terraza, Producto.ProdCarNBA as Baños, 
 (SELECT PRODUCTOCARACTERISTICAS.CANTIDAD FROM PRODUCTOCARACTERISTICAS INNER JOIN PRODUCTOCARACTERISTICASGEN ON (PRODUCTOCARACTERISTICAS.PRODUCTOCARACTERISTICASGENCOD = PRODUCTOCARACTERISTICASGEN.PRODUCTOCARACTERISTICASGENCOD) WHERE PRODUCTOCARACTERISTICAS.PRODCOD = PRODUCTO.PRODCOD AND PRODUCTOCARACTERISTICASGEN.DESCRIPCION = 'Nº Aseo' ) ASEOS,
  Vendedor.CoAgeDen, Reservas.ReF2BanC as Banco_Cliente, 
  Reservas.ReF2AgeC as Agencia_Cliente, DECODE(Reservas.ReFFCo, '01/01/01', '', Reservas.ReFFCo) as Fecha_Fin_Contrato, DECODE(Reservas.ReFFCo + 1, '02/01/01', '', Reservas.ReFFCo + 1) as Fecha_Renovacion_Contrato,
 (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_VENTA,
  Producto.ProdPvBa as Precio_Alquiler_Base,
  Decode(Producto.ProdAlMu,'N','No','S','Si') as Muebles,
  Producto.ProdPvMu as Precio_Alquiler_Muebles,
  Producto.ProdPvOC as Precio_Alquiler_OpcionCompra,
  (
    SELECT Prod2.ProdPvAlq + (SELECT DECODE(SUM(Prod1.ProdPvAlq),null,0,SUM(Prod1.ProdPvAlq)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS PRECIO_ALQUILER, 
Producto.CltCod Propietario_Codigo,
  Trim(TeCli.CltEmpr) || Trim(TeCli.CltNom) || ' ' || Trim(TeCli.CltApe1) || ' ' || Trim(TeCli.CltApe2) Propietario_Nombre,
(
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) AS HIPOTECA,
  Producto.ProdRes as RESERVA,
  Titulare.ReTCod as NIF_TIT_PRINCIPAL,
  TRIM(Clientes.ClrEmpr) || TRIM(Clientes.ClrApe1) || ' ' || TRIM(Clientes.ClrApe2) || TRIM(',' || Clientes.ClrNom) as NOMBRE_TIT_PRINCIPAL,
  Decode(To_Char(Reservas.ReFRev),'01/01/01','',To_Char(Reservas.ReFRev)) as FECHA_RESERVA,
  Decode(To_Char(Reservas.ReCiFec),'01/01/01','',To_Char(Reservas.ReCiFec)) as FECHA_CONTRATO,
  Decode(To_Char(Producto.ProdEscFec),'01/01/01','',To_Char(Producto.ProdEscFec)) as FECHA_ESCRITURA,
  Decode(To_Char(Producto.ProdEntFec),'01/01/01','',To_Char(Producto.ProdEntFec)) as FECHA_ENTREGA,
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as SEÑALES,
  Reservas.ReF1Imp - 
  (
  SELECT DECODE(SUM(Sennales.ResImp),null,0,SUM(Sennales.ResImp)) 
  FROM Sennales 
  WHERE Sennales.EmibCod = Reservas.EmibCod and Sennales.ReNro = Reservas.ReNro and Sennales.ReRen = Reservas.ReRen
  ) as ENTRADA,
  (
    SELECT Prod2.ProdPVP + (SELECT DECODE(SUM(Prod1.ProdPVP),null,0,SUM(Prod1.ProdPVP)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S')
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - 
  (
    SELECT Prod2.ProdHip + (SELECT DECODE(SUM(Prod1.ProdHip),null,0,SUM(Prod1.ProdHip)) FROM Producto Prod1 INNER JOIN ProAso_L ON (Prod1.ProdCod = ProAso_L.AsoCodPro) WHERE AsoCodPri = Producto.ProdCod AND AsoFact = 'S') 
    FROM Producto Prod2
    WHERE Prod2.ProdCod = Producto.ProdCod    
  ) - Reservas.ReF1Imp - Reservas.ReF4Imp - Reservas.ReF4Sub - Reservas.ReF4FEsc as FaseII,
  Reservas.ReF4Imp as FASE_IV,
  Reservas.ReF4Sub as SUBVENCIONES,
  Reservas.ReF4FEsc as FIRMA_ESCRITURAS , 
   CPostale.CPosACod Codigo_Postal, CPostale.CPosPob Poblacion, Provinci.RegiDen Provincia, Pais.PaisNom Pais 
  FROM Producto inner join Promocio on (Producto.ProdPmc = Promocio.PromCod) 
  left join Net08ComboTiposProducto on (Producto.ProdTip = Net08ComboTiposProducto.Codigo) 
  inner join Empresas on (Promocio.PromEmibC = Empresas.EmibCod) 
  inner join Reservas on (Reservas.EmibCod = Promocio.PromEmibC 
  and Reservas.ReNro = Producto.ProdRes and Reservas.RePrCod = Producto.ProdCod)
  inner join Res_Cabe on (Res_Cabe.EmibCod = Reservas.EmibCod and Res_Cabe.ReNro = Reservas.ReNro and Res_Cabe.RerUlt = Reservas.ReRen)
  left join Titulare on (Reservas.EmibCod = Titulare.EmibCod and Reservas.ReNro = Titulare.ReNro and Reservas.ReRen = Titulare.ReRen)
  left join Clientes on (Titulare.ReTCod = Clientes.ClrDni) 
  left join Vendedor on (Reservas.ReVCod = Vendedor.CoAgeCod) 
  left join TeCli on (Producto.CltCod = TeCli.CltCod)
  left join CPostale on (Promocio.PromCPCod = CPostale.CPosCod) 
  left join Provinci on (CPostale.RegiCod = Provinci.RegiCod) 
  left join Pais on (Provinci.PaisCod = Pais.PaisCod)



  WHERE Producto.ProdRes <> 0 
  and  (Producto.ProdBajFec = '01/01/0001' or  Producto.ProdBajFec is null) 
  and Reservas.ReEst in ('E','e') and Titulare.ReTTip = 'P' 
  and (Producto.ProdEntFec <> '01/01/0001' and Producto.ProdEntFec <= (SELECT SYSDATE FROM DUAL))
  and (Producto.ProdEscFec = '01/01/0001') 
  and Producto.ProdCod not in ( SELECT AsoCodPro FROM ProAso_L )
)"
        };

        // The loop opens no transaction. Oracle commits each DDL statement implicitly, so nothing
        // done here can be rolled back if a later step of the caller fails.
        foreach (string sqlQuery in sqlQuerys)
        {
          // Only the definition is stored. Each query of the view reruns, row by row, the
          // correlated price, señal and ASEOS subqueries, and compares dates with SYSDATE at that
          // moment. A product therefore moves from matching no branch to Entregado or Escriturado
          // once its dates pass, without any builder being called again.
          objBBDD.ExecuteNonQuery(sqlQuery);
        }
      }
      catch (Exception ex)
      {
        // The text is identical in all four builders, so the variant that failed can be told only
        // from the stack information in the logged exception.
        var myComments = new string[] { "Error al crear la vista vl_Estado_Productos_Promotora" };
        // Only the exception and this fixed text are logged, not the SQL statement. To reproduce a
        // failure, the statement has to be taken from this method.
        Log.LogException(ex, myComments);
        // Callers see the original exception type rather than a wrapper, so catch clauses written
        // for that type still match.
        throw ex;
      }
    }
    #endregion << Construir3 >>
  }
}
