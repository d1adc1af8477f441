using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Serialization;
 
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout.Customization; 
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository; 
using EntitySpaces.Core;

using AldaVio.Interfaces;

using VectorDraw;
using VectorDraw.Geometry;
using VectorDraw.Render;
using VectorDraw.Actions;
using VectorDraw.Professional.ActionUtilities;

using VectorDraw.Serialize;

using System.Text.RegularExpressions;
using AldaVio.GlobalDataAccess; 

namespace AldaVio.ImportTools
{
	public partial class frmImportTool : DevExpress.XtraEditors.XtraForm
	{
	}
}
