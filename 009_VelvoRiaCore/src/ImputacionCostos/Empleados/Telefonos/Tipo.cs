namespace VelvoRia.Core.ImputacionCostos.Empleados.Telefonos
{
    /// <summary>
    /// Phone types of an employee, stored as int in TelefonoTrabajador.Tipo. The numbers are the
    /// ones of the phone-type combo and the Excel import (1 Domicilio, 2 Laboral, ... 7 Otros);
    /// Personal is the home number, type 1.
    /// </summary>
    public enum Tipo
    {
        Personal = 1
    }
}
