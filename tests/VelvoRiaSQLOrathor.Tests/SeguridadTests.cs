/*
 * Exercises the security code over a database that holds only the configuration table and the old
 * schema's security tables, with one administrator in group ADMIN and one program PROG01.
 * BaseConAdministrador builds that state and sets the static user data, which the later checks and
 * login rows go by, as user ADMIN. Each test starts from a database emptied by
 * BaseDePruebas.Vacia, so no test sees another's rows.
 */
using System;
using System.Data;
using BrariTor;
using Xunit;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.EstructuraLogica;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRiaSQLOrathor.Tests
{
	public class SeguridadTests
	{
		private static BBDD BaseConAdministrador()
		{
			BBDD objBBDD = BaseDePruebas.Vacia();
			NetConfiguraciones.Construir(objBBDD);
			NetConfiguraciones.Construir1(objBBDD);
			BaseDePruebas.CrearTablasSeguridad(objBBDD);
			// The group is inserted before the administrator user and before any options are
			// granted to it.
			GrupSG.InsertarNuevoGrupo("ADMIN", "Administradores", objBBDD);
			UserSG.CrearUsuarioAdministrador(objBBDD);
			// PROGSG takes its values by position: code, name, module code.
			BaseDePruebas.Insertar(objBBDD, "PROGSG", "PROG01", "Programa uno", "01");
			// This runs after PROG01 is inserted; the access test below relies on ADMIN reaching
			// PROG01 through these options.
			GrupSG1.InsertarOpcionesNuevoGrupo("ADMIN", objBBDD, true);
			DatosUserGeneral.Nombre = "ADMIN";
			DatosUserGeneral.Password = "ADMIN";
			DatosUserGeneral.NombreMaquina = "EQUIPO1";
			DatosUserGeneral.NombreSesion = "sesion1";
			DatosUserGeneral.Empresa = "01";
			return objBBDD;
		}

		// A later start finds the administrator already there and adds no other.
		[Fact]
		public void CrearUsuarioAdministradorConElAdministradorYaCreadoNoAnadeOtro()
		{
			BBDD objBBDD = BaseConAdministrador();

			UserSG.CrearUsuarioAdministrador(objBBDD);

			// One row means the second call found ADMIN already stored and inserted nothing.
			Assert.Equal(1, objBBDD.ExecuteInt("SELECT COUNT(*) FROM USERSG"));
		}

		// No licence is stored, so even the administrator with the right password is refused.
		[Fact]
		public void SinLicenciaNingunUsuarioEsValido()
		{
			BBDD objBBDD = BaseConAdministrador();

			Assert.False(Seguridad.TieneCif(objBBDD));
			Assert.False(Seguridad.IsUsuarioValido(objBBDD));
			Assert.False(Seguridad.IsUsuarioActivo(objBBDD));
			Assert.Null(Seguridad.LeerLicenciaEncriptada(objBBDD));
		}

		[Fact]
		public void PermitirAccesoSigueAlGrupoYALaDenegacionDelUsuario()
		{
			BBDD objBBDD = BaseConAdministrador();

			Assert.True(Seguridad.PermitirAcceso("PROG01", objBBDD));
			// PROG02 appears in no table, so the group grants nothing for it.
			Assert.False(Seguridad.PermitirAcceso("PROG02", objBBDD));
			// An EXCESG row for this user and program denies access even though the group still
			// allows it.
			BaseDePruebas.Insertar(objBBDD, "EXCESG", "ADMIN", "PROG01");
			Assert.False(Seguridad.PermitirAcceso("PROG01", objBBDD));
			// The access checks above leave login rows for ADMIN in LOGSSG.
			Assert.NotEqual(0, objBBDD.ExecuteInt("SELECT COUNT(*) FROM LOGSSG WHERE USERCOD = 'ADMIN'"));
		}

		// A listado and a servicio de consulta over the users and the logins written by PermitirAcceso.
		[Fact]
		public void ListadoDeUsuariosYConsultaDeAccesosDevuelvenSusFilas()
		{
			BBDD objBBDD = BaseConAdministrador();
			Seguridad.PermitirAcceso("PROG01", objBBDD);

			DataTable objUsuarios = VelvoRia.SQLOrathor.Listados.Seguridad.Seguridad.Usuarios(objBBDD).Tables[0];
			// The window from yesterday to tomorrow covers today's login; the window nine to eight
			// days back covers none.
			DataTable objAccesos = VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Logins(DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1), objBBDD).Tables[0];

			Assert.Equal("ADMIN", Convert.ToString(objUsuarios.Rows[0]["usercod"]).Trim());
			Assert.Equal("Administradores", Convert.ToString(objUsuarios.Rows[0]["grupden"]).Trim());
			// Exactly one row comes back, from the single PermitirAcceso above, and it carries the
			// program's name as PROGSG has it.
			Assert.Single(objAccesos.Rows);
			Assert.Equal("Programa uno", Convert.ToString(objAccesos.Rows[0]["progden"]).Trim());
			Assert.Empty(VelvoRia.SQLOrathor.ServiciosDeConsulta.Comunes.Comunes.Logins(DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-8), objBBDD).Tables[0].Rows);
		}
	}
}
