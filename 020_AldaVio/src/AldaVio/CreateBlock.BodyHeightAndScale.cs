/*
 * Sizes an equipment symbol from its data and reads the stored descriptor layout.
 * GetEqptBodyHeight counts visible input and output pins and turns the larger count into a height
 * from the pin spacing and vertical padding. GetScaleFactor flattens a figure's arcs, then divides
 * that height by the figure's bounding-box height. GetExtraDescHeight does the same against the
 * descriptor height. CleanupDescriptorLoc fills the class's descriptor index fields and offsets
 * from a pipe-separated string, or from fixed defaults when it is empty.
 */
using System;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdCommandLine;
using VectorDraw.Render;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.Constants;
using VectorDraw.Serialize;

namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        /// <summary>
        /// Returns the named extended property's data as text, or null when the figure has no such
        /// property.
        /// </summary>
        private string GetFigProp(vdFigure fig, string s)
        {
            vdXProperty prop = null;

            prop = fig.GetXProperty(s) as vdXProperty;  //search for first user property match
            if (prop != null)
            {
                return prop.Data.ToString();
            }
            return null;
        }

        /// <summary>
        /// Also stores the height in the shared bodyHeight field. Example: 3 visible inputs, 5
        /// visible outputs, PinSpacing 0.5 and VerticalPadding 0.25 give 5*0.5+0.5 = 3.
        /// </summary>
        int GetEqptBodyHeight(AldaVio.GlobalDataAccess.Equipment eqpt, DisplayPropertyInfo curdpi)
        {
            // get dimensions of equipment
            int nIn = 0;
            double extra = curdpi.PinSpacing;
            foreach (AldaVio.GlobalDataAccess.Inputs inp in eqpt.InputsCollectionByFKEquip)
            { // count the pins shown for eqpt
                if (inp.Visible == true)
                    nIn++;
            }

            int nOut = 0;
            foreach (AldaVio.GlobalDataAccess.Outputs outp in eqpt.OutputsCollectionByFkEquipment)
            { // count the pins shown for eqpt
                if (outp.Visible == true)
                    nOut++;
            }

            int nInPins, nOutPins;
            // Only when PinSpacing is exactly 1 is one slot added to each count, so 4 visible pins
            // become 5.
            if (extra != 1)
            {
                nInPins = nIn;
                nOutPins = nOut;
            }
            else
            {
                nInPins = Convert.ToInt32(nIn + extra);
                nOutPins = Convert.ToInt32(nOut + extra);
            }

            if (nInPins > nOutPins)
            {
                bodyHeight = (float)(nInPins * curdpi.PinSpacing + curdpi.VerticalPadding * 2);
            }
            else if (nInPins == nOutPins)
            {
                bodyHeight = (float)(nOutPins * curdpi.PinSpacing + curdpi.VerticalPadding * 2);
            }
            else
            {
                bodyHeight = (float)(nOutPins * curdpi.PinSpacing + curdpi.VerticalPadding * 2);
            }

            // Convert.ToInt32 rounds to the nearest integer with halves going to even, so 2.5
            // becomes 2 and 3.5 becomes 4.
            return Convert.ToInt32(bodyHeight);
        }

        /// <summary>
        /// Returns the factor that brings the figure to DescriptorHeight. For example, a descriptor
        /// height of 0.2 over a box height of 0.8 gives 0.25. The figure is changed in place: its
        /// pen width is zeroed and its polyline bulges are cleared before Update.
        /// </summary>
        double GetExtraDescHeight(vdFigure fig, DisplayPropertyInfo curdpi)
        {
            double desiredEqptHeight = 0;
            fig.PenWidth = 0;

            if (fig is vdPolyline)
            {
                vdPolyline pl = (vdPolyline)fig;
                for (int i = 0; i <= pl.VertexList.Count - 1; i++)
                    pl.VertexList[i].Bulge = 0;
            }
            fig.Update();

            VectorDraw.Geometry.Box EqBox = fig.BoundingBox; 

            // A zero height gives a factor of 1.
            if (EqBox.Height == 0)
            {
                desiredEqptHeight = 1;
            }
            else
            {
                desiredEqptHeight = curdpi.DescriptorHeight / EqBox.Height;
            }
            return desiredEqptHeight;
        }

        /// <summary>
        /// Returns the body height over the figure height, so 3 over 1.5 gives 2. A zero-height
        /// figure yields 1 instead of a division by zero. The figure is flattened in place, as in
        /// GetExtraDescHeight.
        /// </summary>
        double GetScaleFactor(vdFigure EqFig, AldaVio.GlobalDataAccess.Equipment eqpt, DisplayPropertyInfo curdpi)
        {
            double ScaleHeightBy = 0;
            EqFig.PenWidth = 0;

            if (EqFig is vdPolyline)
            {
                vdPolyline pl = (vdPolyline)EqFig;
                for (int i = 0; i <= pl.VertexList.Count - 1; i++)
                    pl.VertexList[i].Bulge = 0;
            }
            EqFig.Update();
            VectorDraw.Geometry.Box EqBox = EqFig.BoundingBox;
            if (EqBox.Height == 0)
            {
                ScaleHeightBy = 1;
            }
            else
            {
                ScaleHeightBy = GetEqptBodyHeight(eqpt, curdpi) / EqBox.Height;
            }
            return ScaleHeightBy;
        }

        void CleanupDescriptorLoc(DisplayPropertyInfo curdpi)
        {
            double hOffset;
            // Each token's value is the text after its last colon. Tokens 0–9 must be integers, or
            // Convert.ToInt32 throws. A 14-token string holds the IP and subnet indices at 10–11
            // and the offsets at 12–13. Any other length reads the offsets from 10–11 and sets IP
            // and subnet to -1, so at least 12 tokens are needed.
            if (!string.IsNullOrEmpty(curdpi.DescriptorLocations))
            {
				string[] tokens = curdpi.DescriptorLocations.Split('|');
				liSysname = Convert.ToInt32(tokens[0].Substring(tokens[0].LastIndexOf(':') + 1));
				liManufacturer = Convert.ToInt32(tokens[1].Substring(tokens[1].LastIndexOf(':') + 1));
				liEquipmentName = Convert.ToInt32(tokens[2].Substring(tokens[2].LastIndexOf(':') + 1));
				liAlias = Convert.ToInt32(tokens[3].Substring(tokens[3].LastIndexOf(':') + 1));
				liLocation =    Convert.ToInt32(tokens[4].Substring(tokens[4].LastIndexOf(':') + 1));
				liDescription =    Convert.ToInt32(tokens[5].Substring(tokens[5].LastIndexOf(':') + 1));
				liUser1 =        Convert.ToInt32(tokens[6].Substring(tokens[6].LastIndexOf(':') + 1));
				liUser2 =        Convert.ToInt32(tokens[7].Substring(tokens[7].LastIndexOf(':') + 1));
				liUser3 =        Convert.ToInt32(tokens[8].Substring(tokens[8].LastIndexOf(':') + 1));
				liUser4 =        Convert.ToInt32(tokens[9].Substring(tokens[9].LastIndexOf(':') + 1));
				if (tokens.Length == 14)
				{
					liIP = Convert.ToInt32(tokens[10].Substring(tokens[10].LastIndexOf(':') + 1));
					liSubnet = Convert.ToInt32(tokens[11].Substring(tokens[11].LastIndexOf(':') + 1));

					// An unparseable offset falls back to 0.25 horizontal or 0.3 vertical, the
					// same values as the empty-string defaults.
					if (double.TryParse(tokens[12].Substring(tokens[12].LastIndexOf(':') + 1), out hOffset))
					{
						this.DescriptorHOffset = hOffset;
					}
					else
					{
						DescriptorHOffset = 0.25;
					}

					double VDesc;
					if (double.TryParse(tokens[13].Substring(tokens[13].LastIndexOf(':') + 1), out VDesc))
					{
						this.DescriptorVSpacing = VDesc;
					}
					else
					{
						DescriptorVSpacing = 0.3;
					}
				}
				else  //for backward compatibility
				{
					liIP = -1;
					liSubnet = -1;

					if (double.TryParse(tokens[10].Substring(tokens[10].LastIndexOf(':') + 1), out hOffset))
					{
						this.DescriptorHOffset = hOffset;
					}
					else
					{
						DescriptorHOffset = 0.25;
					}

					double VOffset;
					if (double.TryParse(tokens[11].Substring(tokens[11].LastIndexOf(':') + 1), out VOffset))
					{
						DescriptorVSpacing = VOffset;
					}
					else
					{
						DescriptorVSpacing = 0.3;
					}
				}
			}
			else  //some defaults since DescriptorLocations is empty
			{
				// With no stored layout, only the first five indices get values and all others
				// become -1.
				liSysname = 13;
				liManufacturer = 11;
				liEquipmentName = 12;
				liAlias = 16;
				liLocation = 17;
				liDescription = -1;
				liUser1 = -1;
				liUser2 = -1;
				liUser3 = -1;
				liUser4 = -1;
				liIP = -1;
				liSubnet = -1;
				DescriptorHOffset = 0.25;
				DescriptorVSpacing = 0.3;
			}
        }
    }
}
