// Written for the gap ConfiguracionCalculoCostoVersionesBoundForm.NuevaVersion names (no file held it):
// the new-version dialog of FormCrearVersionCalculoCosto, opening the new version in this screen
// family's ConfiguracionVersionBoundForm.
namespace ORATHOR.ModuloPresupuestosObra.CostoEstimadoAFinDeObraInforme
{
    public class CrearVersionCalculoCostoBoundForm : Orathor.ModuloPresupuestosObra.FormCrearVersionCalculoCosto
    {
        public CrearVersionCalculoCostoBoundForm(string Codigo, string Descripcion) : base(Codigo, Descripcion)
        {
            this.Name = "CrearVersionCalculoCostoBoundForm";
        }

        protected override void AbrirVersion(long version)
        {
            ConfiguracionVersionBoundForm f = new ConfiguracionVersionBoundForm(this.obra, this.descripcion, (int)version);
            f.ShowDialog();
        }
    }
}
