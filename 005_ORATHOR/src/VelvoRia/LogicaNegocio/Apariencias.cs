using System;
using Infragistics.Win;
using System.Drawing;

namespace VelvoRia.LogicaNegocio
{
    /// <summary>
    /// All the appearances share one pattern: a white BackColor blending into a state colour along
    /// a backward diagonal. Only BackColor2 tells the states apart, so two states given the same
    /// BackColor2 could not be told apart on screen.
    /// </summary>
    public class Apariencias
    {
		/*******************************************************************************
		 * Evento que se ejecuta al querer conocer el aspecto de los títulos de los
		 * capítulos de una obra cuya totalidad de precio contradictorios han sido
		 * proyectados
		 *******************************************************************************/

        public static Infragistics.Win.Appearance CapituloSubcontratadoCompleto()
        {
            // A new object is returned on each call, so callers may change it without affecting
            // other chapter rows.
            Infragistics.Win.Appearance oAppearance = new Appearance();

            oAppearance.BackColor = Color.White;
            oAppearance.BackColor2 = Color.OliveDrab;
            // The backward diagonal gradient matches every other appearance in this class, so all
            // highlighted rows look alike except for their second colour.
            oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            return oAppearance;
        }

		/*******************************************************************************
		 * Evento que se ejecuta al querer conocer el aspecto de los títulos de los
		 * capítulos de una obra cuya parte de precio contradictorios han sido proyectados
		 *******************************************************************************/

        public static Infragistics.Win.Appearance CapituloSubcontratadoParcialmente()
        {
            Infragistics.Win.Appearance oAppearance = new Appearance();

            oAppearance.BackColor = Color.White;
            // Gold marks a partial projection, against OliveDrab for a complete one, so the two
            // chapter states stay distinguishable.
            oAppearance.BackColor2 = Color.Gold;
            oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            return oAppearance;
        }

		/*******************************************************************************
		 * Evento que se ejecuta al querer conocer el aspecto de los títulos de un
		 * descompuesto individual que han sido proyectados a nivel de precio contradictorio
		 *******************************************************************************/

        public static Infragistics.Win.Appearance DescompuestoSubcontratadoANivelDeCapitulo()
        {
            Infragistics.Win.Appearance oAppearance = new Appearance();

            oAppearance.BackColor = Color.White;
            // LightGreen here differs from the colours used for the article states, so a breakdown
            // projected at chapter level is not mistaken for an individual resource.
            oAppearance.BackColor2 = Color.LightGreen;
            oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            return oAppearance;
        }

		/*******************************************************************************
		 * Evento que se ejecuta al querer conocer el aspecto de los precios unitarios
		 * de una obra cuya parte de precios contradictorios han sido proyectados
		 *******************************************************************************/

        public static Infragistics.Win.Appearance DescompuestoSubcontratadoIndividualmente()
        {
            Infragistics.Win.Appearance oAppearance = new Appearance();

            oAppearance.BackColor = Color.White;
            // Khaki is distinct from the Gold used for partially projected chapters, so a unit
            // price and a chapter title in similar states still differ.
            oAppearance.BackColor2 = Color.Khaki;
            oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;

            return oAppearance;
        }

		/*******************************************************************************
		 * Evento que se ejecuta al querer conocer el aspecto de los equipos, materiales,
		 * mano de obra, maquinaria y medios auxiliares en función de su estado dentro
		 * de un descompuesto para proyectar precios contradictorios
		 *******************************************************************************/

        public static Infragistics.Win.Appearance GetApariencia(Enumerados.EstadoDescompSubcontrata eEstadoDescompSubcontrata)
        {
            // Each subcontract state is translated to the article state of the same name (Subcontratado
            // to Contratado), so a resource in a breakdown gets the same colour as an article in that
            // state. A new
            // EstadoDescompSubcontrata value needs its own case here, or it falls to the default
            // and throws.
            switch (eEstadoDescompSubcontrata)
            {
                case Enumerados.EstadoDescompSubcontrata.NoPedidoPrecio:
                    return Apariencias.GetApariencia(Enumerados.EstadoArticulo.NoPedidoPrecio);
                case Enumerados.EstadoDescompSubcontrata.PedidoPrecio:
                    return Apariencias.GetApariencia(Enumerados.EstadoArticulo.PedidoPrecio);
                case Enumerados.EstadoDescompSubcontrata.RecibidoPrecio:
                    return Apariencias.GetApariencia(Enumerados.EstadoArticulo.RecibidoPrecio);
                case Enumerados.EstadoDescompSubcontrata.Propuesto:
                    return Apariencias.GetApariencia(Enumerados.EstadoArticulo.Propuesto);
                case Enumerados.EstadoDescompSubcontrata.Autorizado:
                    return Apariencias.GetApariencia(Enumerados.EstadoArticulo.Autorizado);
                case Enumerados.EstadoDescompSubcontrata.Subcontratado:
                    return Apariencias.GetApariencia(Enumerados.EstadoArticulo.Contratado);
                default:
                    // Any value without a case lands here, including a number cast to the enum
                    // that has no named member. The error is a FormatException, so callers
                    // catching other exception types will not see it.
                    throw new System.FormatException("El objeto " + eEstadoDescompSubcontrata.ToString() + " no pertenece al tipo EstadoDescompSubcontrata");
            }
        }

		/*******************************************************************************
		 * Evento que se ejecuta al querer conocer el aspecto de los equipos, materiales,
		 * mano de obra, maquinaria y medios auxiliares en función de su estado dentro
		 * de un descompuesto
		 *******************************************************************************/

        public static Infragistics.Win.Appearance GetApariencia(Enumerados.EstadoArticulo eEstadoArticulo)
        {
            // Every call builds a new Appearance object, so changing the one that is returned
            // never affects other rows or later calls.
            Infragistics.Win.Appearance oAppearance = new Appearance();

            // Only the listed states get a colour. PendienteAsignar is accepted here but has no
            // counterpart in EstadoDescompSubcontrata, so it can only be reached through this
            // overload.
            if (eEstadoArticulo == Enumerados.EstadoArticulo.PendienteAsignar)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.MistyRose;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else if (eEstadoArticulo == Enumerados.EstadoArticulo.NoPedidoPrecio)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.NavajoWhite;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else if (eEstadoArticulo == Enumerados.EstadoArticulo.PedidoPrecio)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.LemonChiffon;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else if (eEstadoArticulo == Enumerados.EstadoArticulo.RecibidoPrecio)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.PaleGreen;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else if (eEstadoArticulo == Enumerados.EstadoArticulo.Propuesto)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.PaleTurquoise;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else if (eEstadoArticulo == Enumerados.EstadoArticulo.Autorizado)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.LightSteelBlue;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else if (eEstadoArticulo == Enumerados.EstadoArticulo.Contratado)
            {
                oAppearance.BackColor = Color.White;
                oAppearance.BackColor2 = Color.Plum;
                oAppearance.BackGradientStyle = GradientStyle.BackwardDiagonal;
            }
            else
            {
                // The exception is thrown before the fresh Appearance is returned, so an unknown
                // state never produces a blank default look.
                throw new System.FormatException("El objeto " + eEstadoArticulo.ToString() + " no pertenece al tipo EstadoArticulo");
            }

            return oAppearance;
        }
    }
}
