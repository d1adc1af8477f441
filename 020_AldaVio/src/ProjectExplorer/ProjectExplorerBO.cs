/*
 * Pairs any object with a text description; the BindingList subclass can be bound to list
 * controls.
 */
using System;
using System.ComponentModel;


namespace ProjectExplorer
{  
    public class ProjectExplorerBO
    {

        public ProjectExplorerBO(Object obj, String descr)
        {


            this.Item = obj;
            this.Description = descr;
        }

        public object Item { get; set; }
        public String Description { get; set; }
    }



    /// <summary>
    /// Adds no members; BindingList raises list-changed events when items are added or removed.
    /// </summary>
    public class ProjectExplorerBOs : BindingList<ProjectExplorerBO>
    {

    }
}
