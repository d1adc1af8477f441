/*
 * Builds attribute-definition and text entities bound to the document held in VD. Each method
 * fails if VD is null, attaches the new entity to VD, applies document defaults and then sets
 * height, text, insertion point and the layer looked up by name.
 */
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdCollections;

namespace AldaVio
{
    public partial class CreateBlock:ICreateBlock
    {
        private vdAttribDef CreateVdAttribDef(bool constant, string Tag, string Str, gPoint InsertionPnt, double Height, string LayerName)
        {
            if (VD == null)
            {
                throw new NullReferenceException("Error Message");
            }
            vdAttribDef  g = new vdAttribDef();
            g.SetUnRegisterDocument(VD);
            // Defaults are applied before the explicit assignments below so that those values
            // override them.
            g.setDocumentDefaults();
            g.Height = Height;
            // A null Tag or Str is stored as string.Empty, so neither property receives null.
            g.entityTag = (!string.IsNullOrEmpty(Tag))?Tag:string.Empty;
            g.ValueString = (!string.IsNullOrEmpty(Str)) ? Str : string.Empty;
            g.InsertionPoint = InsertionPnt;
            g.Layer = VD.Layers.FindName(LayerName);
            g.isConstant = constant;
            return g;

        }

        private vdText CreateVdText(string TextString, gPoint pnt, double height, string LayerName)
        {
            vdText g;
            if (VD == null)
            {
                throw new NullReferenceException("Error Message");
            }
            // A null text is turned into "" before assignment, so TextString never receives null.
            if (string.IsNullOrEmpty(TextString))
            {
                TextString = "";
            }
            g = new vdText();
            g.SetUnRegisterDocument(VD);
            g.setDocumentDefaults();
            g.Height = height;
            g.TextString = TextString;
            g.Layer =VD.Layers.FindName(LayerName);
            g.InsertionPoint = pnt;
            return g;
        }
    }
}
