/*
 * Holds a group name and a user name for the workspace passed in at construction. Both strings
 * start empty rather than null.
 */
using System.Windows.Forms;

namespace AldaVio
{
    public class Identity
    {

        public Identity(Workspace ws)
        {
            Initializeworkspace = ws;

        }

        Workspace Initializeworkspace;
        string _MyGroup = "";
        public string MyGroup
        {
            get { return _MyGroup; }
            set { _MyGroup = value; }
        }
        string _MyUser = "";
        public string MyUser
        {
            get { return _MyUser; }
            set { _MyUser = value; }
        }

    }

}
