/*
 * Draws cable-end graphics on a polyline: pointer blocks loaded from style files and inserted at
 * the polyline's first or second vertex, flag outlines built by inserting vertices into its vertex
 * list, and named string extended properties. Both pointer methods share the document selection
 * named Definitions.SelectionName, clearing and refilling it on each call. The flag methods take a
 * vertex index and return the index of the last vertex they inserted, so a caller can go on
 * building after the flag. DrawCableInfo's Hoffset, Width, Shift, Height, Bulge and Multiplier set
 * each flag's shape.
 */
using System;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.Utilities;
using VectorDraw.Geometry;
using System.IO;
using VectorDraw.Render;
using VectorDraw.Professional.ActionUtilities;
using AldaVio.Interfaces;

namespace AldaVio
{
    public partial class DrawCableFunctions : IDisposable, IDrawCableFunctions
    {
        /// <summary>
        /// Inserts the pointer block named by DefaultPointerStyle at the polyline's second vertex
        /// and returns the new insert entity.
        /// </summary>
        private static vdInsert InsertEndPointer(DrawCableInfo info, vdDocument document, vdPolyline polyline)
        {
            string name, path;
            vdSelection selection;

            // The block name is the style's file name without extension, so a style of Arrow.xyz
            // gives the block Arrow.
            name = Path.GetFileNameWithoutExtension(info.DefaultPointerStyle);
            // The InsertFile environment variable must be set, since Path.Combine throws
            // ArgumentNullException on a null path.
            path = Environment.GetEnvironmentVariable("InsertFile");
            path = Path.Combine(path, "FlagStyle");
            path = Path.Combine(path, info.DefaultPointerStyle);

            // The file is loaded only when no block of that name exists yet, so later calls reuse
            // the first definition.
            if (document.Blocks.FindName(name) == null && File.Exists(path))
                document.Blocks.AddFromFile(path, false);

            // Needs at least two vertices; the block is placed at scale 1 by 1 with no rotation.
            document.CommandAction.CmdInsert(name, polyline.VertexList[1], 1d, 1d, 0d);

            selection = document.Selections.FindName(Definitions.SelectionName);
            if (selection == null)
                selection = document.Selections.Add(Definitions.SelectionName);
            // Clearing first and then selecting only the last entity makes selection[0] the insert
            // just created.
            selection.RemoveAll();
            selection.Select(RenderSelect.SelectingMode.LastEntity, null);

            return (vdInsert)selection[0];
        }

        /// <summary>
        /// Same as InsertEndPointer, but it places the block at the first vertex and rewrites the
        /// style path first.
        /// </summary>
        private static vdInsert InsertStartPointer(DrawCableInfo info, vdDocument document, vdPolyline polyline)
        {
            string style, name, path;
            vdSelection selection;

            // WorkingPath is replaced by RelativePath before the block name and file path are
            // derived from the style.
            style = info.DefaultPointerStyle.Replace(Definitions.WorkingPath, Definitions.RelativePath);
            name = Path.GetFileNameWithoutExtension(style);
            path = Environment.GetEnvironmentVariable("InsertFile");
            path = Path.Combine(path, "FlagStyle");
            path = Path.Combine(path, style);

            if (document.Blocks.FindName(name) == null && File.Exists(path))
                document.Blocks.AddFromFile(path, false);

            document.CommandAction.CmdInsert(name, polyline.VertexList[0], 1d, 1d, 0d);

            selection = document.Selections.FindName(Definitions.SelectionName);
            if (selection == null)
                selection = document.Selections.Add(Definitions.SelectionName);
            selection.RemoveAll();
            selection.Select(RenderSelect.SelectingMode.LastEntity, null);

            return (vdInsert)selection[0];
        }

        /// <summary>
        /// Creates a string property with no transformation, binds it to the document and attaches
        /// it to the polyline.
        /// </summary>
        internal static vdXProperty AddXProperty(vdDocument document, vdPolyline polyline, string name, string value)
        {
            vdXProperty property;
            property = new vdXProperty();
            property.SetUnRegisterDocument(document);
            property.Transformation = vdXProperty.TransformationType.None;
            property.Name = name;
            property.PropValue = value;
            polyline.XProperties.Add(property);
            return property;
        }

        /// <summary>
        /// Returns null when the polyline has no property with this name; otherwise it appends the
        /// value and refreshes the polyline.
        /// </summary>
        internal static vdXProperty AppendXProperty(vdDocument document, vdPolyline polyline, string name, string value)
        {
            vdXProperty property;
            property = polyline.XProperties.FindName(name);
            if (property == null)
            {
                return null;
            }
            property.Transformation = vdXProperty.TransformationType.None;
            property.PropValue = property.PropValue + value;
            polyline.Update();
            return property;
        }

        /// <summary>
        /// Inserts ten vertices before the vertex at index, which moves to index + 10, and returns
        /// index + 9. Example: vertex (100,0), Hoffset 2, Width 10, Shift 1, Height 4 gives
        /// (88,0),(89,-2),(97,-2),(98,0),(97,2),(89,2), then (88,0),(89,2),(97,2),(98,0). The last
        /// point leaves Hoffset of line up to the original vertex.
        /// </summary>
        private static int InsertPointerFlag(DrawCableInfo info, vdPolyline polyline, int index)
        {
            Vertexes vertices;
            vertices = polyline.VertexList;

            // With ShowBussFlag on and the Y point not in the middle, the flag's start moves right
            // by Shift.
            if (info.ShowBussFlag && info.YPointPosition != DrawCableInfo.YpointPositions.Middle)
            {
                vertices.InsertAt(index, new Vertex(((Vertex)vertices[index]).x - info.Hoffset - info.Width + info.Shift, ((Vertex)vertices[index]).y, 0, info.Bulge));
            }
            else
            {
                vertices.InsertAt(index, new Vertex(((Vertex)vertices[index]).x - info.Hoffset - info.Width, ((Vertex)vertices[index]).y, 0, info.Bulge));
            }

            // Each point is measured from the one just inserted, going down half the Height,
            // across, back to the base line, then up.
            vertices.InsertAt(index + 1, new Vertex(((Vertex)vertices[index]).x + info.Shift, ((Vertex)vertices[index]).y - info.Height / 2, 0, 0));
            vertices.InsertAt(index + 2, new Vertex(((Vertex)vertices[index + 1]).x + (info.Width - info.Shift * 2), ((Vertex)vertices[index + 1]).y, 0, info.Bulge));
            vertices.InsertAt(index + 3, new Vertex(((Vertex)vertices[index + 2]).x + info.Shift, ((Vertex)vertices[index + 2]).y + info.Height / 2, 0, info.Bulge));
            vertices.InsertAt(index + 4, new Vertex(((Vertex)vertices[index + 3]).x - info.Shift, ((Vertex)vertices[index + 3]).y + info.Height / 2, 0, 0));
            vertices.InsertAt(index + 5, new Vertex(((Vertex)vertices[index + 4]).x - (info.Width - info.Shift * 2), ((Vertex)vertices[index + 4]).y, 0, info.Bulge));

            // Goes back to the start and traces the upper half again with the bulge negated.
            vertices.InsertAt(index + 6, new Vertex(((Vertex)vertices[index]).x, ((Vertex)vertices[index]).y, 0, -info.Bulge));
            vertices.InsertAt(index + 7, new Vertex(((Vertex)vertices[index + 5]).x, ((Vertex)vertices[index + 5]).y, 0, 0));
            vertices.InsertAt(index + 8, new Vertex(((Vertex)vertices[index + 7]).x + (info.Width - info.Shift * 2), ((Vertex)vertices[index + 7]).y, 0, -info.Bulge));
            vertices.InsertAt(index + 9, new Vertex(((Vertex)vertices[index + 8]).x + info.Shift, ((Vertex)vertices[index + 8]).y - info.Height / 2, 0, 0));

            polyline.VertexList = vertices;

            // index + 9 is the final inserted point, on the base line, Hoffset before the original
            // vertex.
            return index + 9;
        }

        /// <summary>
        /// Inserts ten vertices after the vertex at index and returns index + 10; Multiplier sets
        /// the direction along x. Example: vertex (0,0), Multiplier 1, Hoffset 2, Shift 1, Width
        /// 10, Height 4 gives (2,0),(3,-2),(11,-2),(12,0),(11,2),(3,2),(2,0),(3,2),(11,2),(12,0).
        /// </summary>
        private int InsertDoubleFlag(vdDocument document, vdText text, vdPolyline polyline, int index, DrawCableInfo info)
        {
            Vertexes vertices;
            vertices = polyline.VertexList;

            vertices.InsertAt(index + 1, new Vertex(((Vertex)vertices[index]).x + info.Multiplier * info.Hoffset, ((Vertex)vertices[index]).y, 0, info.Bulge));
            vertices.InsertAt(index + 2, new Vertex(((Vertex)vertices[index + 1]).x + info.Multiplier * info.Shift, ((Vertex)vertices[index]).y - info.Height / 2, 0, 0));
            vertices.InsertAt(index + 3, new Vertex(((Vertex)vertices[index + 2]).x + info.Multiplier * (info.Width - info.Shift * 2), ((Vertex)vertices[index + 2]).y, 0, info.Bulge));

            vertices.InsertAt(index + 4, new Vertex(((Vertex)vertices[index + 3]).x + info.Multiplier * info.Shift, ((Vertex)vertices[index + 2]).y + info.Height / 2, 0, info.Bulge));
            vertices.InsertAt(index + 5, new Vertex(((Vertex)vertices[index + 4]).x - info.Multiplier * info.Shift, ((Vertex)vertices[index + 4]).y + info.Height / 2, 0, 0));
            vertices.InsertAt(index + 6, new Vertex(((Vertex)vertices[index + 5]).x - info.Multiplier * (info.Width - info.Shift * 2), ((Vertex)vertices[index + 5]).y, 0, info.Bulge));

            // Goes back to the flag's first point and traces the upper half again with the
            // opposite bulge.
            vertices.InsertAt(index + 7, new Vertex(((Vertex)vertices[index + 1]).x, ((Vertex)vertices[index + 1]).y, 0, -info.Bulge));
            vertices.InsertAt(index + 8, new Vertex(((Vertex)vertices[index + 6]).x, ((Vertex)vertices[index + 6]).y, 0, 0));
            vertices.InsertAt(index + 9, new Vertex(((Vertex)vertices[index + 8]).x + info.Multiplier * (info.Width - info.Shift * 2), ((Vertex)vertices[index + 8]).y, 0, -info.Bulge));
            vertices.InsertAt(index + 10, new Vertex(((Vertex)vertices[index + 9]).x + info.Multiplier * info.Shift, ((Vertex)vertices[index + 9]).y - info.Height / 2, 0, 0));

            return index + 10;
        }

        /// <summary>
        /// Adds only the upper half of a flag after the vertex at index and returns index + 4.
        /// </summary>
        private int InsertSingleFlag(vdDocument document, vdText text, vdPolyline polyline, int index, DrawCableInfo info)
        {
            Vertexes vertices;

            // A zero Height adds nothing and leaves index as it is.
            if (info.Height == 0)
                return index;

            vertices = polyline.VertexList;

            // Example: vertex (0,0), Multiplier -1, Hoffset 1, Shift 0.5, Width 4, Height 2 gives
            // (-1,0),(-1.5,1),(-4.5,1),(-5,0).
            vertices.InsertAt(index + 1, new Vertex(((Vertex)vertices[index]).x + info.Multiplier * info.Hoffset, ((Vertex)vertices[index]).y, 0, -info.Bulge));
            vertices.InsertAt(index + 2, new Vertex(((Vertex)vertices[index + 1]).x + info.Multiplier * info.Shift, ((Vertex)vertices[index]).y + info.Height / 2, 0, 0));
            vertices.InsertAt(index + 3, new Vertex(((Vertex)vertices[index + 2]).x + info.Multiplier * (info.Width - info.Shift * 2), ((Vertex)vertices[index + 2]).y, 0, -info.Bulge));
            vertices.InsertAt(index + 4, new Vertex(((Vertex)vertices[index + 3]).x + info.Multiplier * info.Shift, ((Vertex)vertices[index + 2]).y - info.Height / 2, 0, 0));

            return index + 4;
        }
    }
}
