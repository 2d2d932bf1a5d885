/*
 * Gives the facade a generic factory for typed BusinessContainer instances through a
 * GenericsController cached per facade.
 */
using System;

using VelvoRia.Core.PresupuestosObra;
using VelvoRia.Core.Comunes;
using VelvoRia.Utils;
using VelvoRia.Utils.Enums;
using VelvoRia.Core.Util.Generics;

namespace VelvoRia.Core.Instances
{
    internal partial class LocalCoreFacade
    {
        public GenericsController getGenericsController()
        {
            // The cache key here is "GenericController", not the type name; Contains and Add must
            // keep using the same string.
            if (this.controllersInstances.Contains("GenericController"))
                return (GenericsController)this.controllersInstances["GenericController"];

            GenericsController controller = new GenericsController(this.dataBaseAccess, this.commonAttributes);

            this.controllersInstances.Add("GenericController", controller);

            return controller;
        }

        public BusinessContainer<T> createContainer<T>() where T : BusinessObject
        {
            return getGenericsController().createContainer<T>();
        }
    }
}
