/*
 * Collects every control of a given type beneath a root control. LoadControlInObject clears the
 * list, then GetControl walks the child tree depth first, adding each match to
 * CollectionComponentList and raising FindedType for it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using CYDAVIK.Log;

namespace CYDAVIK.Reflection
{
    public class ControlReflexion
    {
        /// <summary>
        /// Objekt je vytvořen z následujícího kódu
        /// Reflection.ControlReflexion CONtrolRelection = new Reflection.ControlReflexion(this);   //1. vytvoření reflektoru
        /// CONtrolRelection.LoadControlInObject(typeof(System.Windows.Forms.Label));               // 2. vytvoreni instanci
        /// </summary>
        public ArrayList CollectionComponentList = new ArrayList();

        public ControlReflexion(Control control)
        {
            Control = control;
        }

        /// <summary>
        /// Tato procedure provede prevedeni vstupního controlu na objekty definovaného typu
        /// </summary>
        /// <param name="type"></param>
        public void LoadControlInObject(Type type)
        {
            try
            {
                CollectionComponentList.Clear();
                GetControl(Control, type);
            }
            catch (Exception ex)
            {
                // Errors during the walk are logged, and the list keeps whatever was found before
                // the failure.
                Err.WriteErr("Chyba", ex);
            }
        }

        private void GetControl(Control control, Type loadType)
        {
            // The root control itself is never tested, only its descendants, in Controls order,
            // with each child's subtree visited before the next sibling.
            for (int i = 0; i < control.Controls.Count; i++)
            {
                // Only the short type name is compared, so a subclass with a different name is
                // skipped and same-named types from other namespaces match.
                if (control.Controls[i].GetType().Name == loadType.Name)
                {
                    CollectionComponentList.Add(control.Controls[i]);
                    if (FindedType != null)
                        FindedType(control.Controls[i]);
                }

                if (control.Controls[i].HasChildren)
                    GetControl(control.Controls[i], loadType);
            }
        }

        private Control Control;

        public event FindedTypeEventHandler FindedType;

        public delegate void FindedTypeEventHandler(Control control);
    }
}
