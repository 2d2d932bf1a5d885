/*
 * When asked to save pending translations, hands them to a core obtained from CoreFactory, then
 * clears the pending list whether or not the write succeeded.
 */
using VelvoRia.Core;
using VelvoRia.Config;


namespace VelvoRia.Utils
{
    public class Translator : TranslatorBase
    {
        public Translator()
            : base()
        {
        }

        public Translator(string language)
            : base(language)
        {
        }

        public override void GuardarTraduccionesPendientes()
        {
            try
            {
                // Any failure, including a null list throwing at Count, is absorbed by the empty
                // catch. The null check below then decides whether Clear runs.
                if (TraduccionesPendientes.Count > 0)
                {
                    ICore core = CoreFactory.createCore();
                    core.writeTraduccionesPendientes(TraduccionesPendientes);
                }
            }
            catch
            {
            }

            if (TraduccionesPendientes != null)
            {
                TraduccionesPendientes.Clear();
            }
        }
    }
}
