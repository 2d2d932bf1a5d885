/*
 * Unit tests, run in memory, for two kinds of business object container: the untyped
 * ProvinciaContainer and the generic BusinessContainer<T>. They check adding, key lookup, index
 * search, sorting, cloning and the Removed event. They also check, for several business types,
 * which field values make two objects count as duplicates and which object Remove takes out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelvoRia.Core;
using VelvoRia.Core.Almacenes.Almacenes;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.ImputacionCostos.Facturas;
using VelvoRia.Core.ImputacionCostos.GestionDeCompras;
using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Presupuestos;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.WorkFlow.Designer;
using Xunit;

namespace VelvoRiaCore.Tests
{
    public class ContainerTests
    {
        /// <summary>
        /// Compares REGIDEN with CompareOrdinal, that is by UTF-16 code unit, ignoring culture.
        /// </summary>
        private class ProvinciaPorNombre : IComparer
        {
            public int Compare(object x, object y)
            {
                return string.CompareOrdinal(((Provincia)x).REGIDEN, ((Provincia)y).REGIDEN);
            }
        }

        // The containers keep their sorting protected; the typed containers built on them expose it.
        private class ProvinciasOrdenables : ProvinciaContainer
        {
            /// <summary>
            /// Passes the comparer straight to the container's protected Sort.
            /// </summary>
            public void Ordenar(IComparer comparer)
            {
                Sort(comparer);
            }
        }

        [Fact]
        public void ContainerHoldsFindsAndSortsItsObjects()
        {
            ProvinciasOrdenables provincias = new ProvinciasOrdenables();
            // The first constructor argument is the key that getByKey finds a province by, as the
            // lookups of 5 and 99 show.
            Provincia madrid = new Provincia(28, "M", "Madrid", "ZT1", "ES", false);
            Provincia avila = new Provincia(5, "AV", "Ávila", "ZT1", "ES", false);
            Provincia burgos = new Provincia(9, "BU", "Burgos", "ZT1", "ES", false);
            provincias.Add(madrid);
            provincias.Add(avila);
            provincias.Add(burgos);

            Assert.Equal(3, provincias.getSize());
            Assert.Same(avila, provincias.getByKey(5));
            Assert.Null(provincias.getByKey(99));
            // IndexOf searches forward from position 1 and finds Burgos at 2. LastIndexOf searches
            // backward from position 1 over Madrid and Ávila only, so it gives -1.
            Assert.Equal(2, provincias.IndexOf(burgos, 1));
            Assert.Equal(-1, provincias.LastIndexOf(burgos, 1));

            provincias.Ordenar(new ProvinciaPorNombre());
            // In ordinal order "Ávila" comes last, because "Á" (U+00C1) is above every ASCII
            // letter, while "B" is below "M".
            Assert.Equal(new[] { "Burgos", "Madrid", "Ávila" }, Array.ConvertAll(provincias.ToArray(), p => p.REGIDEN));

            List<object> removed = new List<object>();
            // The handler collects the items each Remove reports through e.getItems().
            provincias.Removed += (sender, e) => removed.AddRange(e.getItems());
            provincias.Remove(madrid);
            Assert.Equal(new object[] { madrid }, removed);
            Assert.False(provincias.Contains(madrid));
        }

        [Fact]
        public void CloneOfAContainerIsIndependent()
        {
            ProvinciaContainer provincias = new ProvinciaContainer();
            provincias.Add(new Provincia(28, "M", "Madrid", "ZT1", "ES", false));

            // Clone gives a separate container, so clearing the copy leaves the original's single
            // item in place.
            ProvinciaContainer copia = provincias.Clone();
            copia.Clear();

            Assert.Equal(1, provincias.getSize());
            Assert.Equal(0, copia.getSize());
            // Cloner.Clone copies the item itself. The result is a different instance that still
            // compares equal, so Provincia's equality goes by value.
            Provincia otra = (Provincia)Cloner.Clone(provincias.getAt(0));
            Assert.NotSame(provincias.getAt(0), otra);
            Assert.Equal(provincias.getAt(0), otra);
        }

        [Fact]
        public void BusinessContainerRefusesDuplicatesUnlessTheStoredOneIsDeleted()
        {
            BusinessContainer<Pais> paises = new BusinessContainer<Pais>();
            // Without this flag Add accepts a repeated key, as the HasDuplicatedObjects test below
            // shows.
            paises.CheckDuplicatedKeys = true;
            Pais espana = new Pais("ES", "España", "N");
            paises.Add(espana);

            Exception ex = Assert.Throws<Exception>(() => paises.Add(new Pais("ES", "Spain", "N")));
            Assert.Equal("Objeto Duplicado", ex.Message);

            // Once the stored object is marked for deletion, a new object with the same key is
            // accepted next to it, so the count reaches 2.
            espana.setMarkedForDeletion();
            Pais spain = new Pais("ES", "Spain", "N");
            paises.Add(spain);
            Assert.Equal(2, paises.getSize());

            // UpdateObjectContainer removes the deleted object and keeps the new one. With no
            // deleted copy left, the next object with that key is refused again.
            paises.UpdateObjectContainer();
            Assert.Equal(1, paises.getSize());
            Assert.Same(spain, paises.getAt(0));
            Assert.Throws<Exception>(() => paises.Add(new Pais("ES", "Espagne", "N")));
        }

        [Fact]
        public void HasDuplicatedObjectsMarksTheRepeatedObject()
        {
            BusinessContainer<Pais> paises = new BusinessContainer<Pais>();
            Pais primero = new Pais("FR", "Francia", "N");
            Pais repetido = new Pais("FR", "France", "N");
            paises.Add(primero);
            paises.Add(repetido);

            // Only the later of two objects with the same key is flagged: it gets the error and a
            // false LastValidationResult, while the first stays valid.
            Assert.True(paises.HasDuplicatedObjects());
            Assert.False(repetido.LastValidationResult);
            Assert.Equal("Objeto Duplicado", repetido.Error);
            Assert.True(primero.IsValid());
        }

        [Fact]
        public void LinesOfOneCertificateAreNotDuplicates()
        {
            BusinessContainer<MedicionCertificacion> lineas = new BusinessContainer<MedicionCertificacion>();
            // The two lines share Obra, Presupuesto and Codigo and differ only by Linea, which is
            // enough for them not to count as duplicates.
            lineas.Add(new MedicionCertificacion { Obra = "OB1", Presupuesto = "P1", Codigo = 1, Linea = 1 });
            lineas.Add(new MedicionCertificacion { Obra = "OB1", Presupuesto = "P1", Codigo = 1, Linea = 2 });

            Assert.False(lineas.HasDuplicatedObjects());
        }

        [Fact]
        public void RemovingALineOfAnOrderRemovesThatLine()
        {
            BusinessContainer<PedidoLinea> lineas = new BusinessContainer<PedidoLinea>();
            PedidoLinea primera = new PedidoLinea { CodEmpresa = "E1", NroPedido = 7, NroLinea = 1 };
            PedidoLinea segunda = new PedidoLinea { CodEmpresa = "E1", NroPedido = 7, NroLinea = 2 };
            lineas.Add(primera);
            lineas.Add(segunda);

            // Both lines share company and order number, so only NroLinea tells apart the object
            // Remove must take out.
            lineas.Remove(segunda);

            Assert.Same(primera, Assert.Single(lineas));
        }

        [Fact]
        public void HasDuplicatedObjectsFindsJobEntriesWhoseCodesDifferOnlyBySpaces()
        {
            BusinessContainer<NodoParteTrabajador> partes = new BusinessContainer<NodoParteTrabajador>();
            // The second code is the first padded with trailing spaces, and the duplicate check
            // treats the two as the same code.
            foreach (string sObra in new[] { "A1", "A1   " })
            {
                NodoParteTrabajador parte = new NodoParteTrabajador();
                parte.Fecha = new DateTime(2015, 2, 3);
                parte.CodTrabajador = 42;
                parte.CentroCostos = "OB";
                parte.CodObra = sObra;
                parte.PresupObra = "P1";
                parte.CodCapitulo = "C1";
                parte.CodDescompuesto = "D1";
                parte.CodUnitario = "U1";
                partes.Add(parte);
            }

            Assert.True(partes.HasDuplicatedObjects());
        }

        [Fact]
        public void HasDuplicatedObjectsFindsTwoWorkflowsOfTheSameCode()
        {
            BusinessContainer<WfDesigner> workflows = new BusinessContainer<WfDesigner>();
            // Two workflows with nothing set but an equal Codigo count as duplicates.
            workflows.Add(new WfDesigner { Codigo = "WFPRU" });
            workflows.Add(new WfDesigner { Codigo = "WFPRU" });

            Assert.True(workflows.HasDuplicatedObjects());
        }

        [Fact]
        public void CloneOfAnInventoryAdjustmentIsAnEqualAdjustment()
        {
            InventarioArticuloAjuste ajuste = new InventarioArticuloAjuste { CodEmpresa = "E1", IdInventario = 3, IdArticulo = 7, IdAjuste = 1, Cantidad = 2.5m };

            // Clone gives a distinct adjustment that still compares equal and keeps the decimal
            // Cantidad.
            object copia = ajuste.Clone();

            Assert.NotSame(ajuste, copia);
            Assert.Equal(ajuste, copia);
            Assert.Equal(2.5m, ((InventarioArticuloAjuste)copia).Cantidad);
        }

        [Fact]
        public void CopyOfATaxRowTakesItsBaseTaxAndPercentage()
        {
            ImpuestoFactura general = new ImpuestoFactura { CodigoIva = "21", Descripcion = "General", ImporteBaseImponible = 200m, PorcentajeIva = 21m, ImporteIva = 42m, Importe = 242m };
            ImpuestoFactura copia = new ImpuestoFactura { CodigoIva = "10", Descripcion = "Reducido", ImporteBaseImponible = 50m, PorcentajeIva = 10m, ImporteIva = 5m, Importe = 55m };

            // Every field of copia starts different from general, so each value in the assertion
            // shows that a field was copied: 200, 42, 21 and 242.
            copia.Copy(general);

            Assert.Equal(new[] { 200m, 42m, 21m, 242m }, new[] { copia.ImporteBaseImponible, copia.ImporteIva, copia.PorcentajeIva, copia.Importe });
        }

        [Fact]
        public void RemovingAWorkUnitListedAfterItsSubItemRemovesTheWorkUnit()
        {
            BusinessContainer<Descompuesto> partidas = new BusinessContainer<Descompuesto>();
            // The sub-item has every field the unit sets and is added before it. Remove must still
            // take out the unit and leave the sub-item, so the fields that only the sub-item sets
            // must decide the match.
            Descompuesto unidad = new Descompuesto { Obra = "OB1", Presupuesto = "P1", Capitulo = "C1", Contrato = 1, CodigoUnidadObra = "U01" };
            Descompuesto subpartida = new Descompuesto { Obra = "OB1", Presupuesto = "P1", Capitulo = "C1", Contrato = 1, CodigoUnidadObra = "U01",
                                                         Tipo = Descompuesto.TIPO_SUB_DESCOMP, CodigoPadreSubdescompuesto = "U01", CodigoSubdescompuesto = "S01" };
            partidas.Add(subpartida);
            partidas.Add(unidad);

            partidas.Remove(unidad);

            Assert.Same(subpartida, Assert.Single(partidas));
        }

        [Fact]
        public void TwoRoleLinksOfOneUserAreNotDuplicates()
        {
            UsuarioBCtl usuario = new UsuarioBCtl { Codigo = "ana@obra.es" };
            BusinessContainer<NodoAsociacionUsuarioBCtl> enlaces = new BusinessContainer<NodoAsociacionUsuarioBCtl>();
            // Both links share one user and differ only by role, which is enough for them not to
            // count as duplicates.
            enlaces.Add(new NodoAsociacionUsuarioBCtl(usuario, new RolBCtl("ADMIN", "Administración", null)));
            enlaces.Add(new NodoAsociacionUsuarioBCtl(usuario, new RolBCtl("JOBRA", "Jefe de obra", null)));

            Assert.False(enlaces.HasDuplicatedObjects());
        }
    }
}
