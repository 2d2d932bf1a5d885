/*
 * Gives the facade CodigoPostal creation and existence checks, forwarded to a
 * CodigoPostalController that is created once per facade and then reused.
 */
using VelvoRia.Core.Comunes;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        public CodigoPostalController getCodigoPostalController()
        {
            if (this.controllersInstances.Contains("CodigoPostalController"))
                return (CodigoPostalController)this.controllersInstances["CodigoPostalController"];

            CodigoPostalController controller = new CodigoPostalController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("CodigoPostalController", controller);

            return controller;
        }

        public CodigoPostal createCodigoPostal()
        {
            return getCodigoPostalController().createCodigoPostal();
        }

        /// <summary>
        /// Existence can be checked either from a CodigoPostal object or from a long id; both
        /// overloads go to the same cached controller.
        /// </summary>
        public bool existsCodigoPostal(CodigoPostal codigoPostal)
        {
            return getCodigoPostalController().existsCodigoPostal(codigoPostal);
        }

        public bool existsCodigoPostal(long id)
        {
            return getCodigoPostalController().existsCodigoPostal(id);
        }

    }
}
