/*
 * Maps one menu entry: names, controller, action and HTTP method, an image and visibility.
 * ParentID is int?, so an entry may have no parent, and Sequence may also be unset.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class SystemMenu
    {
        public int SystemMenuCode { get; set; }
        public string ActionName { get; set; }
        public string Arabic_Name { get; set; }
        public string ControllerName { get; set; }
        public string HTTPMethod { get; set; }
        public string ImageURL { get; set; }
        public bool IsVisible { get; set; }
        public string Name { get; set; }
        public int? ParentID { get; set; }
        public int? Sequence { get; set; }
        public bool ShowInPrivilegePage { get; set; }
    }
}
