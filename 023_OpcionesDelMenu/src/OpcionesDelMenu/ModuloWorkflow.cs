/*
 * Nested static classes group fixed Spanish captions for a workflow module. Each class exposes its
 * own caption as AString, plus captions for its sub-items.
 */
using System;

namespace OpcionesDelMenu
{
    public static class ModuloWorkflow
    {
        public static class Workflow
        {
            /// <summary>
            /// Each getter returns a constant literal, so every call yields the same text. AString
            /// names the group itself, not one of its items.
            /// </summary>
            public static String AString { get { return "Workflow"; } }
            public static String Designer { get { return "Diseñador"; } }
          }
        public static class AgendaDeTareas
        {
            public static String AString { get { return "Agenda de Tareas"; } }
            public static String Roles { get { return "Roles"; } }
            public static String Personas { get { return "Personas"; } }
            public static String AsignarTareas { get { return "Asignar Tareas"; } }
            public static String Tareas { get { return "Tareas"; } }
            public static String Tramites { get { return "Trámites"; } }
            public static String Procesos { get { return "Procesos"; } }
        }
    }
}
