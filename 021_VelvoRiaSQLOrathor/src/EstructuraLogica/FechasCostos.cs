using System;
using Zalvovex.BasesDatos;
using VelvoRia.SQLOrathor.Tablas;

namespace VelvoRia.SQLOrathor.EstructuraLogica
{
    public class FechasCostos
    {
        /// <summary>
        /// Fecha de inicio del período anterior para determinar el coste previsto
        /// para el uso de un equipo
        /// </summary>
        /// <param name="sObraIN">Obra</param>
        /// <param name="objDateTimeIN">Inicio del equipo</param>
        /// <param name="objBBDD">Conexión a base de datos</param>
        /// <returns>Fecha de inicio del período anterior para determinar el coste previsto
        /// para el uso de un equipo</returns>
        public static DateTime FechaInicioPeriodoPrevisto(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        {
            DateTime objDateTimeReturn;
            DateTime objDateTimeInicio;

            objDateTimeInicio = VelvoRia.SQLOrathor.Tablas.Obra.FechaInicio(sObraIN, objBBDD);
            // Equipment starting on or before the project start has no earlier period, so its own
            // date is the start.
            if (objDateTimeIN <= objDateTimeInicio)
            {
                return objDateTimeIN;
            }

            objDateTimeReturn = VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionAnterior(sObraIN, objDateTimeIN, objBBDD);
            // A previous measurement later than the equipment date means no usable earlier period,
            // so the null date from the database layer is returned instead of a date after the
            // input.
            if (objDateTimeReturn> objDateTimeIN)
            {
                return objBBDD.SQL.NuloFecha();
            }
            else
            {
                // Unlike the real period start, the forecast start keeps the previous measurement
                // date itself, with no day added.
                return objDateTimeReturn;
            }
        }

        /// <summary>
        /// Fecha de inicio del período actual para determinar el coste real
        /// para el uso de un equipo
        /// </summary>
        /// <param name="sObraIN">Obra</param>
        /// <param name="objDateTimeIN">Inicio del equipo</param>
        /// <param name="objBBDD">Conexión a base de datos</param>
        /// <returns>Fecha de inicio del período actual para determinar el coste real
        /// para el uso de un equipo</returns>
        public static DateTime FechaInicioPeriodoReal(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        {
            DateTime objDateTimeReturn;
            DateTime objDateTimeInicio;

            objDateTimeInicio = VelvoRia.SQLOrathor.Tablas.Obra.FechaInicio(sObraIN, objBBDD);
            if (objDateTimeIN <= objDateTimeInicio)
            {
                return objDateTimeIN;
            }

            objDateTimeReturn =VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionAnterior(sObraIN, objDateTimeIN, objBBDD);
            if (objDateTimeReturn> objDateTimeIN)
            {
                return objBBDD.SQL.NuloFecha();
            }
            else
            {
                // The real period starts the day after the previous measurement, which closed the
                // last period; for example a measurement on 10 March gives a start of 11 March.
                return objDateTimeReturn.AddDays(1);
            }
        }

        /// <summary>
        /// Fecha de final del período actual para determinar el coste real
        /// para el uso de un equipo
        /// </summary>
        /// <param name="sObraIN">Obra</param>
        /// <param name="objDateTimeIN">Inicio del equipo</param>
        /// <param name="objBBDD">Conexión a base de datos</param>
        /// <returns>Fecha de final del período actual para determinar el coste real
        /// para el uso de un equipo</returns>
        public static DateTime FechaFinalPeriodoReal(string sObraIN, DateTime objDateTimeIN, BBDD objBBDD)
        {
            // The equipment date is kept as the end when the project is closed and the date is
            // past its end, or when the project has no measurements to close a period.
            if ((VelvoRia.SQLOrathor.Tablas.Obra.IsCerrada(sObraIN, objBBDD)
                && objDateTimeIN > VelvoRia.SQLOrathor.Tablas.Obra.FechaFin(sObraIN, objBBDD))
                || VelvoRia.SQLOrathor.Tablas.Obra.NumMediciones(sObraIN, objBBDD) <= 0)
            {
                return objDateTimeIN;
            }

            // Otherwise the period ends at the next production measurement after the equipment
            // date.
            return VelvoRia.SQLOrathor.Tablas.MedProdu.MedicionSiguiente(sObraIN, objDateTimeIN, objBBDD);

        }
    }
}
