/*
 * Builds Infragistics appearances that mark subcontracting states with a vertical gradient from
 * white to a state-specific color. Each call returns a new instance, so a caller can change one
 * without affecting the others.
 */
using Infragistics.Win;


namespace VelvoRia.LogicaNegocio
{
    public class Apariencias
    {
        public static Appearance CapituloSubcontratadoCompleto()
        {
            Appearance oApariencia = new Appearance();
            oApariencia.BackColor = System.Drawing.Color.White;
            oApariencia.BackColor2 = System.Drawing.Color.OliveDrab;
            // BackColor starts the gradient and BackColor2 ends it, so Vertical gives a white top
            // fading to olive drab at the bottom.
            oApariencia.BackGradientStyle = GradientStyle.Vertical;
            return oApariencia;
        }

        public static Appearance CapituloSubcontratadoParcialmente()
        {
            Appearance oApariencia = new Appearance();
            oApariencia.BackColor = System.Drawing.Color.White;
            // Gold for partial coverage keeps it distinct from the olive drab of a fully
            // subcontracted chapter.
            oApariencia.BackColor2 = System.Drawing.Color.Gold;
            oApariencia.BackGradientStyle = GradientStyle.Vertical;
            return oApariencia;
        }

        public static Appearance DescompuestoSubcontratadoANivelDeCapitulo()
        {
            Appearance oApariencia = new Appearance();
            oApariencia.BackColor = System.Drawing.Color.White;
            oApariencia.BackColor2 = System.Drawing.Color.LightGreen;
            oApariencia.BackGradientStyle = GradientStyle.Vertical;
            return oApariencia;
        }

        public static Appearance DescompuestoSubcontratadoIndividualmente()
        {
            Appearance oApariencia = new Appearance();
            oApariencia.BackColor = System.Drawing.Color.White;
            // Khaki marks a breakdown subcontracted on its own, set apart from the light green
            // used when it is subcontracted through its chapter.
            oApariencia.BackColor2 = System.Drawing.Color.Khaki;
            oApariencia.BackGradientStyle = GradientStyle.Vertical;
            return oApariencia;
        }
    }
}
