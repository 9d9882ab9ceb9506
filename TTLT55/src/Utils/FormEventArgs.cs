using System;

namespace TTLT55.Utils
{
    public class FormEventArgs : EventArgs
    {
        // Member variables
        private Parameter m_objWizParam;

        // Constructor - Can only be instantiated internally
        internal FormEventArgs(Parameter wizParam)
        {
            // Stored without a null check.
            m_objWizParam = wizParam;
        }
        // Property for form details
        public Parameter WinParameter
        {
            get
            {
                return m_objWizParam;
            }

            // Setter is public, so any handler can replace the parameter that later handlers see.
            set
            {
                m_objWizParam = value;
            }
        }
    }
}
