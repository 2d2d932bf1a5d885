/*
 * Tests how business objects validate themselves. IsValid evaluates the rules declared on their
 * members, and GetError, GetBrokenRules and BrokenRuleExists then report results by member name. A
 * theory runs one object from each module through a required-field check and a maximum-length
 * check, setting properties by reflection. The facts cover rules that read another member, text,
 * number and date rules, external errors, a derived quantity and Copy.
 */
using System;
using System.Collections.Generic;
using VelvoRia.Core;
using VelvoRia.Core.API;
using VelvoRia.Core.Almacenes;
using VelvoRia.Core.Comunes;
using VelvoRia.Core.Contabilidad;
using VelvoRia.Core.ImputacionCostos;
using VelvoRia.Core.ImputacionCostos.Empleados.Observaciones;
using VelvoRia.Core.ImputacionCostos.Ficheros;
using VelvoRia.Core.PresupuestosObra.Mediciones;
using VelvoRia.Core.PresupuestosObra.Obras;
using VelvoRia.Core.Promotora;
using VelvoRia.Core.Seguridad;
using VelvoRia.Core.WebVentas;
using Xunit;

namespace VelvoRiaCore.Tests
{
    public class ValidationTests
    {
        // One object of each module: a valid instance, its required text field and a field with a maximum length.
        public static IEnumerable<object[]> ObjectsOfEachModule()
        {
            // Each row holds a valid object, the name of a required text property, the name of a
            // length-limited property and that limit; for ObservacionTrabajador, Texto plays both
            // parts.
            yield return new object[] { new Zona { Codigo = "Z1" }, "Codigo", "Denominacion", 30 };
            yield return new object[] { new ZonaTributaria { ZTCOD = "ZT" }, "ZTCOD", "ZTDES", 40 };
            yield return new object[] { new Usuario { Codigo = "ana@obra.es", Nombre = "Ana", Idioma = "es" }, "Codigo", "Nombre", 30 };
            yield return new object[] { new ObservacionTrabajador { Texto = "Nota" }, "Texto", "Texto", 1000 };
            yield return new object[] { new SusPaises { Codigo = "ES" }, "Codigo", "Nombre", 50 };
            yield return new object[] { new TiposProducto { Codigo = "PI" }, "Codigo", "Descripcion", 100 };
        }

        /// <summary>
        /// Sets a public property by name through reflection; a misspelled name gives a null
        /// PropertyInfo and so a NullReferenceException.
        /// </summary>
        private static void Set(object target, string property, object value)
        {
            target.GetType().GetProperty(property).SetValue(target, value, null);
        }

        [Theory]
        [MemberData(nameof(ObjectsOfEachModule))]
        public void ObjectOfEachModuleValidatesThroughItsAttributes(BusinessObject obj, string required, string limited, int maxLength)
        {
            Assert.True(obj.IsValid(), obj.GetError());

            // The required value is saved and restored around the empty-string check, so only the
            // length rule can break in the next step.
            object kept = obj.GetType().GetProperty(required).GetValue(obj, null);
            Set(obj, required, "");
            Assert.False(obj.IsValid());
            Assert.True(obj.BrokenRuleExists(required));
            Set(obj, required, kept);

            // One character over the limit must break exactly one rule, on the limited property,
            // and exactly the limit must pass: for Zona, 31 characters fail and 30 pass.
            Set(obj, limited, new string('x', maxLength + 1));
            Assert.False(obj.IsValid());
            Assert.Equal(new[] { limited }, obj.GetBrokenRules().Keys);

            Set(obj, limited, new string('x', maxLength));
            Assert.True(obj.IsValid(), obj.GetError());
        }

        [Fact]
        public void RulesThatReadAnotherMember()
        {
            // The constructor sets CantidadDesde above CantidadHasta. Raising CantidadHasta to 500
            // makes the two equal, which the rule accepts.
            Timbre timbre = new Timbre(1, 500m, 100m, 1m, 1);
            Assert.False(timbre.IsValid());
            Assert.Contains("Cantidad desde no puede ser mayor a cantida hasta", timbre.GetError("CantidadDesde"));
            timbre.CantidadHasta = 500m;
            // IsValid is called again after each change because the reported broken rules are
            // those of the last call.
            timbre.IsValid();
            Assert.False(timbre.BrokenRuleExists("CantidadDesde"));

            FacturaDeCompraLinea linea = new FacturaDeCompraLinea();
            // Concepto is required only for some invoice types: an empty value passes with "A" and
            // fails with "O".
            linea.Concepto = "";
            linea.TipoFactura = "A";
            linea.IsValid();
            Assert.False(linea.BrokenRuleExists("Concepto"));
            linea.TipoFactura = "O";
            linea.IsValid();
            Assert.Equal("Campo obligatorio", linea.GetError("Concepto").Trim());

            // With TipoFactura "AO", an IdArticulo of 0 breaks its rule and 25 clears it.
            linea.TipoFactura = "AO";
            linea.IdArticulo = 0;
            linea.IsValid();
            Assert.True(linea.BrokenRuleExists("IdArticulo"));
            linea.IdArticulo = 25;
            linea.IsValid();
            Assert.False(linea.BrokenRuleExists("IdArticulo"));
        }

        [Fact]
        public void TextRules()
        {
            Usuario usuario = new Usuario { Codigo = "ana", Nombre = "Ana", Idioma = "es" };
            Assert.False(usuario.IsValid());
            // A Codigo that is not an e-mail address fails, while the same kind of object passes
            // in the theory with an address.
            Assert.Equal("El email no es correcto", usuario.GetBrokenRules("Codigo").Trim());

            TraspasoDeMaterial traspaso = new TraspasoDeMaterial();
            // TipoAsignacionOrigen accepts "OB" and rejects "XX".
            traspaso.TipoAsignacionOrigen = "OB";
            traspaso.IsValid();
            Assert.False(traspaso.BrokenRuleExists("TipoAsignacionOrigen"));
            traspaso.TipoAsignacionOrigen = "XX";
            traspaso.IsValid();
            Assert.True(traspaso.BrokenRuleExists("TipoAsignacionOrigen"));
        }

        [Fact]
        public void NumberAndDateRules()
        {
            CodigoPostal codigoPostal = new CodigoPostal();
            // Provincia rejects 0 with its own message and accepts 28.
            codigoPostal.Provincia = 0;
            codigoPostal.IsValid();
            Assert.Contains("El campo no puede ser 0.", codigoPostal.GetError("Provincia"));
            codigoPostal.Provincia = 28;
            codigoPostal.IsValid();
            Assert.False(codigoPostal.BrokenRuleExists("Provincia"));

            // A number's length is its digits; the value standing for "none" passes.
            Obra obra = new Obra();
            // Six digits exceed the limit on CodigoClientes. int.MinValue has ten digits and is
            // still let through.
            obra.CodigoClientes = 123456;
            obra.IsValid();
            Assert.True(obra.BrokenRuleExists("CodigoClientes"));
            obra.CodigoClientes = int.MinValue;
            obra.IsValid();
            Assert.False(obra.BrokenRuleExists("CodigoClientes"));

            HistorialEmpresa historial = new HistorialEmpresa();
            // A new object passes the FechaAlta rule, while a FechaAlta set to DateTime.MinValue
            // breaks it with the message checked below.
            historial.IsValid();
            Assert.False(historial.BrokenRuleExists("FechaAlta"));
            historial.FechaAlta = DateTime.MinValue;
            historial.IsValid();
            Assert.Equal("Debe ingresar una fecha de alta válida", historial.GetError("FechaAlta").Trim());
        }

        [Fact]
        public void MeasurementLineQuantityCountsEmptyDimensionsAsOne()
        {
            // The three set dimensions multiply to 2 × 3 × 4 = 24. Setting Unidades to 0 gives 0,
            // so a zero is not read as an empty dimension.
            LineaMedicionCertificacion linea = new LineaMedicionCertificacion { Unidades = 2, Longitud = 3, Altura = 4 };
            Assert.Equal(24m, linea.Cantidad);
            linea.Unidades = 0;
            Assert.Equal(0m, linea.Cantidad);
        }

        [Fact]
        public void ExternalErrorsKeepTheObjectInvalidUntilCleaned()
        {
            Zona zona = new Zona { Codigo = "Z1" };
            // An external error added by member name makes IsValid false and becomes the Error
            // text until CleanExternalErrors removes it.
            zona.AddExternalError("Codigo", "Código repetido");
            Assert.False(zona.IsValid());
            Assert.Equal("Código repetido", zona.Error);
            zona.CleanExternalErrors();
            Assert.True(zona.IsValid());
        }

        [Fact]
        public void AnApiEntryCopiedOntoAnotherTakesItsEnabledFlag()
        {
            ApiObjects origen = new ApiObjects("ClientOrathor", "Save") { Enabled = true };
            ApiObjects destino = new ApiObjects("ClientOrathor", "Delete");
            // After Copy, the two entries compare equal and destino is enabled, though only origen
            // set the flag.
            destino.Copy(origen);
            Assert.Equal(origen, destino);
            Assert.True(destino.Enabled);
        }

        [Fact]
        public void ACurrencyCopiedOntoAnotherTakesItsActiveFlagAndOrder()
        {
            SusMonedas euro = new SusMonedas("EUR", "Euro", true, 1);
            SusMonedas copia = new SusMonedas("USD", "Dólar", false, 5);
            // Copy carries both Activa and Orden across, and every value the target started with
            // differs from the source's.
            copia.Copy(euro);
            Assert.True(copia.Activa);
            Assert.Equal(1, copia.Orden);
        }

        [Fact]
        public void ACountryCopiedOntoASavedOneTakesItsCurrencyAsAChangeAndItsPrefix()
        {
            SusPaises espana = new SusPaises("ES", "España", "PEN", "EUR", "+34");
            // The target starts as Unchanged. Copying a different currency onto it switches it to
            // Modified, and the prefix is copied as well.
            SusPaises guardado = new SusPaises("ES", "España", "PEN", "USD", "+1") { PersistenceState = PersistenceStateEnum.Unchanged };
            guardado.Copy(espana);
            Assert.Equal("EUR", guardado.Moneda);
            Assert.Equal(PersistenceStateEnum.Modified, guardado.PersistenceState);
            Assert.Equal("+34", guardado.Prefijo);
        }
    }
}
