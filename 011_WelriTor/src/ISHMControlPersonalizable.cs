/*
 * Declares seven read-write properties, six boolean flags and one background Color, that
 * implementing types must expose; the interface has no logic, so implementers define their effect.
 */
using System.Drawing;

namespace WelriTor
{
    public interface ISHMControlPersonalizable
    {
        bool SoloLectura
        {
            get;
            set;
        }

        bool Clave
        {
            get;
            set;
        }

        /// <summary>
        /// Color is System.Drawing.Color, which is why that namespace is imported.
        /// </summary>
        Color ColorDeFondo
        {
            get;
            set;
        }

        bool ModificableDiseño
        {
            get;
            set;
        }

        bool ModificableHabilitado
        {
            get;
            set;
        }

        bool ModificableVisible
        {
            get;
            set;
        }

        bool ZalvovexVisible
        {
            get;
            set;
        }
    }
}
