// Stand-in file format of the VectorDraw stand-in (VectorDraw Professional CAD engine): a drawing is
// saved as plain XML of its tables, blocks, layouts and entities (with handles and XProperties),
// whatever extension the file name has. Real DWG, DXF or VDML files are neither read nor written:
// opening one fails with a message saying so.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects
{
    internal static class vdFileFormat
    {
        private const string Root = "VectorDrawStandInDrawing";
        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public static void Write(vdDocument doc, Stream s)
        {
            var x = new XmlDocument();
            XmlElement root = x.CreateElement(Root);
            x.AppendChild(root);
            root.SetAttribute("ActiveLayout", doc.ActiveLayOut.Name);
            root.SetAttribute("ActiveLayer", doc.ActiveLayer?.Name ?? "0");
            root.SetAttribute("ActiveTextStyle", doc.ActiveTextStyle?.Name ?? "Standard");
            WriteTable(root, "Layers", doc.Layers);
            WriteTable(root, "TextStyles", doc.TextStyles);
            WriteTable(root, "LineTypes", doc.LineTypes);
            WriteTable(root, "Images", doc.Images);
            XmlElement blocks = Child(root, "Blocks");
            foreach (vdBlock b in doc.Blocks) if (!b.Deleted) WriteEntities(WriteObject(blocks, b), b.Entities);
            XmlElement layouts = Child(root, "Layouts");
            WriteEntities(WriteLayout(layouts, doc.Model), doc.Model.Entities);
            foreach (vdLayout l in doc.LayOuts) if (!l.Deleted) WriteEntities(WriteLayout(layouts, l), l.Entities);
            x.Save(s);
        }

        public static void Read(vdDocument doc, Stream s)
        {
            var x = new XmlDocument();
            try { x.Load(s); }
            catch (XmlException) { throw new InvalidDataException("Not a drawing of the VectorDraw stand-in (DWG, DXF and VDML files are not read)."); }
            XmlElement root = x.DocumentElement;
            if (root == null || root.Name != Root) throw new InvalidDataException("Not a drawing of the VectorDraw stand-in (DWG, DXF and VDML files are not read).");
            doc.Reset();
            foreach (XmlElement e in Children(root, "Layers")) ReadObject(e, doc.Layers.Add(e.GetAttribute("Name")), doc);
            foreach (XmlElement e in Children(root, "TextStyles")) ReadObject(e, doc.TextStyles.Add(e.GetAttribute("Name")), doc);
            foreach (XmlElement e in Children(root, "LineTypes")) ReadObject(e, doc.LineTypes.Add(e.GetAttribute("Name")), doc);
            foreach (XmlElement e in Children(root, "Images")) ReadObject(e, doc.Images.Add(e.GetAttribute("Name")), doc);
            foreach (XmlElement e in Children(root, "Blocks")) doc.Blocks.Add(e.GetAttribute("Name"));
            foreach (XmlElement e in Children(root, "Blocks"))
            {
                vdBlock b = doc.Blocks.FindName(e.GetAttribute("Name"));
                ReadObject(e, b, doc);
                ReadEntities(e, b.Entities, doc);
            }
            foreach (XmlElement e in Children(root, "Layouts"))
            {
                vdLayout l = e.GetAttribute("Name") == doc.Model.Name ? doc.Model : null;
                if (l == null) { l = new vdLayout { Name = e.GetAttribute("Name") }; l.SetUnRegisterDocument(doc); doc.LayOuts.AddItem(l); }
                if (e.HasAttribute("ViewSize")) { l.Render.ViewSize = D(e.GetAttribute("ViewSize")); l.Render.ViewCenter = gPoint.Parse(e.GetAttribute("ViewCenter")); }
                ReadEntities(e, l.Entities, doc);
            }
            doc.ActiveLayer = doc.Layers.FindName(root.GetAttribute("ActiveLayer")) ?? doc.ActiveLayer;
            doc.ActiveTextStyle = doc.TextStyles.FindName(root.GetAttribute("ActiveTextStyle")) ?? doc.ActiveTextStyle;
            doc.ActiveLayOut = doc.LayOuts.FindName(root.GetAttribute("ActiveLayout")) ?? doc.Model;
            doc.UndoHistory.Clear();
        }

        private static XmlElement Child(XmlElement parent, string name) { XmlElement e = parent.OwnerDocument.CreateElement(name); parent.AppendChild(e); return e; }
        private static IEnumerable<XmlElement> Children(XmlElement parent, string listName)
        {
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement list && list.Name == listName)
                    foreach (XmlNode c in list.ChildNodes) if (c is XmlElement e) yield return e;
        }
        private static void WriteTable<T>(XmlElement root, string name, vdNamedTable<T> table) where T : vdTableObject, new()
        {
            XmlElement list = Child(root, name);
            foreach (T t in table) if (!t.Deleted) WriteObject(list, t);
        }
        private static XmlElement WriteLayout(XmlElement parent, vdLayout l)
        {
            XmlElement e = WriteObject(parent, l);
            e.SetAttribute("ViewCenter", l.Render.ViewCenter.ToString());
            e.SetAttribute("ViewSize", l.Render.ViewSize.ToString("R", Inv));
            return e;
        }
        private static void WriteEntities(XmlElement parent, IEnumerable<vdFigure> ents)
        {
            XmlElement list = Child(parent, "Entities");
            foreach (vdFigure f in ents) if (!f.Deleted) WriteObject(list, f);
        }
        private static void ReadEntities(XmlElement parent, vdEntities ents, vdDocument doc)
        {
            foreach (XmlElement e in Children(parent, "Entities"))
            {
                Type t = typeof(vdLine).Assembly.GetType("VectorDraw.Professional.vdFigures." + e.Name);
                if (t == null) continue;
                var f = (vdFigure)Activator.CreateInstance(t);
                f.SetUnRegisterDocument(doc);
                ReadObject(e, f, doc);
                doc.UndoHistory.PushEnable(false);
                ents.AddItem(f);
                doc.UndoHistory.PopEnable();
            }
        }

        private static bool Persisted(PropertyInfo p) =>
            p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetSetMethod() != null && p.GetCustomAttributes(typeof(XmlIgnoreAttribute), true).Length == 0;

        private static XmlElement WriteObject(XmlElement parent, vdPrimary o)
        {
            XmlElement e = Child(parent, o.GetType().Name);
            e.SetAttribute("Handle", o.Handle.ToStringValue());
            if (o is vdFigure f)
            {
                if (f.Layer != null) e.SetAttribute("Layer", f.Layer.Name);
                if (f.LineType != null) e.SetAttribute("LineType", f.LineType.Name);
            }
            if (o is vdLayer la && la.LineType != null) e.SetAttribute("LineType", la.LineType.Name);
            if (o is vdText t && t.Style != null) e.SetAttribute("Style", t.Style.Name);
            if (o is vdInsert ins)
            {
                if (ins.Block != null) e.SetAttribute("Block", ins.Block.Name);
                XmlElement atts = Child(e, "Attributes");
                foreach (vdAttrib a in ins.Attributes) WriteObject(atts, a);
            }
            if (o is vdImage im && im.ImageDefinition != null) e.SetAttribute("ImageDefinition", im.ImageDefinition.Name);
            WriteProperties(e, o);
            if (o.XProperties.Count > 0)
            {
                XmlElement xp = Child(e, "XProperties");
                foreach (vdXProperty p in o.XProperties)
                {
                    XmlElement pe = Child(xp, "XProperty");
                    pe.SetAttribute("Name", p.Name);
                    if (p.PropValue != null) { pe.SetAttribute("Type", p.PropValue.GetType().FullName); pe.SetAttribute("Value", Convert.ToString(p.PropValue, Inv)); }
                }
            }
            return e;
        }

        private static void WriteProperties(XmlElement e, object o)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!Persisted(p)) continue;
                object v = p.GetValue(o, null);
                if (v == null) continue;
                if (v is vdHatchProperties h) { XmlElement he = Child(e, "HatchProperties"); WriteProperties(he, h); continue; }
                string text = ToText(v);
                if (text != null) e.SetAttribute(p.Name, text);
            }
        }

        private static string ToText(object v)
        {
            switch (v)
            {
                case string s: return s;
                case Vertexes vs:
                    var parts = new List<string>();
                    foreach (Vertex x in vs) parts.Add(x.ToString() + "," + x.Bulge.ToString("R", Inv));
                    return string.Join(";", parts);
                case gPoint p: return string.Format(Inv, "{0:R},{1:R},{2:R}", p.x, p.y, p.z);
                case vdColor c: return c.ToString();
                case DoubleArray d: return string.Join(";", d.ConvertAll(x => x.ToString("R", Inv)));
                case double d: return d.ToString("R", Inv);
                case Enum en: return en.ToString();
                case bool _: case int _: case short _: case long _: case float _: return Convert.ToString(v, Inv);
            }
            return null;
        }

        private static double D(string s) => double.Parse(s, Inv);

        private static object FromText(Type t, string s)
        {
            if (t == typeof(string)) return s;
            if (t == typeof(Vertexes))
            {
                var vs = new Vertexes();
                foreach (string part in s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] n = part.Split(',');
                    vs.Add(new Vertex(D(n[0]), D(n[1]), D(n[2]), D(n[3])));
                }
                return vs;
            }
            if (t == typeof(Vector)) { gPoint p = gPoint.Parse(s); return new Vector(p.x, p.y, p.z); }
            if (t == typeof(gPoint)) return gPoint.Parse(s);
            if (t == typeof(vdColor)) return vdColor.Parse(s);
            if (t == typeof(DoubleArray)) { var d = new DoubleArray(); foreach (string x in s.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)) d.Add(D(x)); return d; }
            if (t.IsEnum) return Enum.Parse(t, s);
            if (t == typeof(double) || t == typeof(bool) || t == typeof(int) || t == typeof(short) || t == typeof(long) || t == typeof(float)) return Convert.ChangeType(s, t, Inv);
            return null;
        }

        private static void ReadProperties(XmlElement e, object o)
        {
            foreach (PropertyInfo p in o.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!Persisted(p)) continue;
                if (p.PropertyType == typeof(vdHatchProperties))
                {
                    foreach (XmlNode n in e.ChildNodes)
                        if (n is XmlElement he && he.Name == "HatchProperties") { var h = new vdHatchProperties(); ReadProperties(he, h); p.SetValue(o, h, null); }
                    continue;
                }
                if (!e.HasAttribute(p.Name)) continue;
                object v = FromText(p.PropertyType, e.GetAttribute(p.Name));
                if (v != null) p.SetValue(o, v, null);
            }
        }

        private static void ReadObject(XmlElement e, vdPrimary o, vdDocument doc)
        {
            if (e.HasAttribute("Handle")) { o.Handle = new vdHandle(e.GetAttribute("Handle")); doc.RegisterObject(o); }
            ReadProperties(e, o);
            if (o is vdFigure f)
            {
                f.Layer = e.HasAttribute("Layer") ? doc.Layers.Add(e.GetAttribute("Layer")) : null;
                f.LineType = e.HasAttribute("LineType") ? doc.LineTypes.Add(e.GetAttribute("LineType")) : null;
            }
            if (o is vdLayer la && e.HasAttribute("LineType")) la.LineType = doc.LineTypes.Add(e.GetAttribute("LineType"));
            if (o is vdText t && e.HasAttribute("Style")) t.Style = doc.TextStyles.Add(e.GetAttribute("Style"));
            if (o is vdImage im && e.HasAttribute("ImageDefinition")) im.ImageDefinition = doc.Images.Add(e.GetAttribute("ImageDefinition"));
            if (o is vdInsert ins)
            {
                if (e.HasAttribute("Block")) ins.Block = doc.Blocks.Add(e.GetAttribute("Block"));
                foreach (XmlElement ae in Children(e, "Attributes"))
                {
                    var a = new vdAttrib();
                    a.SetUnRegisterDocument(doc);
                    ReadObject(ae, a, doc);
                    a.Owner = ins.Attributes;
                    ins.Attributes.Add(a);
                }
            }
            foreach (XmlElement pe in Children(e, "XProperties"))
            {
                object v = null;
                if (pe.HasAttribute("Value"))
                {
                    Type vt = Type.GetType(pe.GetAttribute("Type")) ?? typeof(string);
                    string s = pe.GetAttribute("Value");
                    v = vt == typeof(Guid) ? Guid.Parse(s) : vt.IsEnum ? Enum.Parse(vt, s) : typeof(IConvertible).IsAssignableFrom(vt) ? Convert.ChangeType(s, vt, Inv) : s;
                }
                o.XProperties.Add(new vdXProperty(pe.GetAttribute("Name"), v));
            }
        }
    }
}
