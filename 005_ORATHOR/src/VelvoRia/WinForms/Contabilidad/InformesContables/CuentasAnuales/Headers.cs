/*
 * Wraps a list of header rows taken from a jagged array, and exposes the list, its row count and a
 * current row index.
 */
using System.Collections.Generic;

namespace VelvoRia.WinForms.Contabilidad.InformesContables.CuentasAnuales
{
    public class Headers
    {
        int idx_actual;
        List<string[]> lista = new List<string[]>();

        public Headers(string[][] headers)
        {
            // Each row array is added by reference, not copied.
            foreach (string[] str in headers)
                lista.Add(str);
        }

        public List<string[]> Lista
        {
            get { return lista; }
        }
        public int Actual
        {
            // Returns -1 while the list is empty, even after a value was set; otherwise it returns
            // the stored value, which starts at 0.
            get { if (lista.Count == 0)
                return -1;
            else
                return idx_actual;}

            set { idx_actual = value; }
        }



        public int Tope
        {
            get { return lista.Count; }
        }
    }
}
