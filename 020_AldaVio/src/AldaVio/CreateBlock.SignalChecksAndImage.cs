/*
 * Checks a block's input and output pins against the global signal-type table, and places an
 * equipment picture or drawing icon inside a block. The two KontrolleriYap overloads reload the
 * signal types from Workspace1.DataAccess and return the pins their filter keeps, with TagString
 * set to each pin's Type. BlkGetirHazirla reads the block's box before anything is added. Then,
 * depending on ImageDisplayMode, it either loads an image file or imports a drawing file as a
 * block referenced by a vdInsert, scales it by ImageScaleFactor and adds it to the block's
 * Entities. PositionPoint turns the block box, the scaled picture box and the chosen ImagePosition
 * into a point. For an image that point is the lower-left corner, applied through movegPoints; for
 * a drawing icon it is the centre.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using AldaVio.GlobalDataAccess;
using AldaVio.Translation;
using AldaVio.Equipment_Library;
namespace AldaVio
{
    public partial class CreateBlock : ICreateBlock
    {
        #region Atama icinde minik kontrol
        /// <summary>
        /// Returns the pins this filter keeps, each with TagString set to its Type. A pin whose
        /// Type matches no global signal type is always kept, duplicates included. A pin whose Type
        /// is a global type is kept only if no pin of that Type is already in the result, so only
        /// the first such pin is kept. For example, with A global and X not, types A, A, X, X give
        /// A, X, X.
        /// </summary>
        List<AldaVio.GlobalDataAccess.Inputs> KontrolleriYap(List<AldaVio.GlobalDataAccess.Inputs> blkIOs)
        {
            // Every call reloads the collection, so calling this for many blocks repeats the load
            // each time.
            Workspace1.DataAccess.GlobalSignalTypesCollection.QueryReset();
            Workspace1.DataAccess.GlobalSignalTypesCollection.LoadAll();
            List<AldaVio.GlobalDataAccess.Inputs> nonDefined = new List<Inputs>();
            bool exist;
            foreach (var item in blkIOs)
            {
                // exist becomes true only when the pin's Type is in the global collection and an
                // already kept pin has that Type; in every other case it stays false and the pin
                // is added.
                exist = false;
                foreach (var type in Workspace1.DataAccess.GlobalSignalTypesCollection)
                    if (type.Type == item.Type)
                    {
                        exist = false;
                        foreach (var io in nonDefined)
                            if (io.Type == type.Type)
                            {
                                exist = true;
                                break;
                            }
                        // Stops scanning the global types once a kept pin of the same Type is
                        // found; otherwise a later matching type entry would reset exist to false
                        // first.
                        if (exist == true)
                            break;
                    }

                if (!exist)
                    nonDefined.Add(item);
            }
            // TagString is set on the same objects that came in through blkIOs, so the caller's
            // items are changed too.
            foreach (var item in nonDefined)
                item.TagString = item.Type;
            return nonDefined;
        }

        /// <summary>
        /// Same filter as the Inputs overload, applied to output pins: unknown types are all kept,
        /// known types only once, and each kept pin gets TagString equal to its Type.
        /// </summary>
        List<AldaVio.GlobalDataAccess.Outputs> KontrolleriYap(List<AldaVio.GlobalDataAccess.Outputs> blkIOs)
        {
            Workspace1.DataAccess.GlobalSignalTypesCollection.QueryReset();
            Workspace1.DataAccess.GlobalSignalTypesCollection.LoadAll();

            List<AldaVio.GlobalDataAccess.Outputs> nonDefined = new List<Outputs>();
            bool exist;
            foreach (var item in blkIOs)
            {
                exist = false;
                foreach (var type in Workspace1.DataAccess.GlobalSignalTypesCollection)
                    if (type.Type == item.Type)
                    {
                        exist = false;
                        foreach (var io in nonDefined)
                            if (io.Type == type.Type)
                            {
                                exist = true;
                                break;
                            }
                        if (exist == true)
                            break;
                    }

                if (!exist)
                    nonDefined.Add(item);
            }
            foreach (var item in nonDefined)
                item.TagString = item.Type;
            return nonDefined;
        }
        #endregion

        /// <summary>
        ///  This fucntion gets block and Equipment. Based on the ImageDislay mode It procceseses the block for putting image.
        /// </summary>
        /// <param name="b"></param>
        /// <returns> False something is wrong</returns>
        bool BlkGetirHazirla(vdBlock b, DisplayPropertyInfo imagedisplayproperty, AldaVio.GlobalDataAccess.Equipment e)
        {
            bool result = false;

            vdImage image;
            vdBlock imageblk;
            Box originalboundingbox, resizedImageboundingbox;
            gPoint pos;

            // VD is checked first, so a missing editor throws even when the display mode is None.
            if (VD == null)
                throw new NullReferenceException("Editor nesnesi boş olamaz!");

            image = new vdImage();
            imageblk = new vdBlock();

            // With mode None nothing is added to b and false is returned.
            if (imagedisplayproperty.ImageDisplayMode == ImageDisplayModes.None)
                return false;

            // The block's box is taken before any picture is added, so placement is worked out
            // from the block's own size, without the picture.
            originalboundingbox = b.BoundingBox();
            EquipmentLibraryHelpers helper = new EquipmentLibraryHelpers(Workspace1);

            #region Has Image
            if (imagedisplayproperty.ImageDisplayMode == ImageDisplayModes.Image)
            {
                // Image mode returns false without changing b when the equipment has no image path
                // or the resolved file does not exist.
                if (String.IsNullOrEmpty(e.ImagePath))
                    return false;

                string fullImagePath = helper.FullPathFromSupportPath(e.ImagePath);
                if (!File.Exists(fullImagePath))
                    return false;

                image = new vdImage();
                Matrix matrix = new Matrix();

                image.SetUnRegisterDocument(VD);
                image.setDocumentDefaults();
                image.ImageDefinition = new vdImageDef();
                image.ImageDefinition.FileName = fullImagePath;

                resizedImageboundingbox = image.BoundingBox;

                // Scales x and y by ImageScaleFactor and leaves z at 1, then reads the box again
                // so PositionPoint gets the scaled width and height.
                matrix.ScaleMatrix(imagedisplayproperty.ImageScaleFactor, imagedisplayproperty.ImageScaleFactor, 1);
                image.Transformby(matrix);
                resizedImageboundingbox = image.BoundingBox;

                // drawImage false makes PositionPoint return the lower-left corner for the
                // picture, and movegPoints moves the picture's corner onto it.
                pos = this.PositionPoint(originalboundingbox, resizedImageboundingbox, false, imagedisplayproperty);
                movegPoints(image, pos);
                image.Display = (VdConstImg)17;
                // The picture goes into b's own entity list, is updated and redrawn, and the
                // method returns true here without reaching the shared end.
                b.Entities.AddItem(image);
                image.Update();
                image.Invalidate();
                image = null;
                result = true;
                return result;
            }
            #endregion

            #region Cizim kullanilicak
            else if (imagedisplayproperty.ImageDisplayMode == ImageDisplayModes.DWGIcon)
            {
                // DWGIcon mode: a resolved path that does not exist returns false.
                String dwgiconpath = helper.FullPathFromSupportPath(e.DWGIconPath);
                if (!File.Exists(dwgiconpath))
                    return false;

                // The drawing file is added to VD's blocks and cast to vdBlock; a null result
                // leaves result false and nothing is added to b.
                imageblk = (vdBlock)VD.Blocks.AddFromFile(dwgiconpath, true);

                if (imageblk == null)
                {
                    result = false;
                }
                else
                {
                    // The icon is added to b through a vdInsert that references the imported
                    // block, not by copying its entities into b.
                    vdInsert ins = new vdInsert();
                    ins.SetUnRegisterDocument(VD);
                    ins.setDocumentDefaults();
                    ins.Block = imageblk;
                    // Xscale and Yscale are set before the box is read, so the position is worked
                    // out from the scaled size of the block.
                    ins.Xscale = imagedisplayproperty.ImageScaleFactor;
                    ins.Yscale = imagedisplayproperty.ImageScaleFactor;
                    ins.Zscale = 1;
                    // Only the width and height of this box are used, so reading it before
                    // InsertionPoint is set is enough.
                    resizedImageboundingbox = ins.BoundingBox;
                    // drawImage true makes PositionPoint return the centre of the icon box, not
                    // its corner, and that value becomes the insertion point.
                    pos = this.PositionPoint(originalboundingbox, resizedImageboundingbox, true, imagedisplayproperty);
                    ins.InsertionPoint = pos;
                    ins.Update();
                    b.Entities.AddItem(ins);
                    result = true;
                }
            }
            #endregion
            else
            {
                // Any display mode other than None, Image and DWGIcon returns false.
                return false;
            }

            image = null;
            return result;
        }

        /// <summary>
        /// Moves the picture so that the lower-left corner of its box lands on pos.
        /// </summary>
        void movegPoints(vdImage image, gPoint pos)
        {
            // Example: with the box's lower-left at (3, 4) and pos at (10, 0), the translation is
            // (7, -4).
            Box box = image.BoundingBox;
            Matrix matrix = new Matrix();
            matrix.TranslateMatrix(pos.x - box.Left, pos.y - box.Bottom, 0);
            image.Transformby(matrix);
        }

        /// <summary>
        /// This function gest position point for block image . Returns insert point of image.
        /// 
        /// </summary>
        /// <param name="blkorininalbox"></param>
        /// <param name="resizedimageboundingbox"></param>
        /// <param name="drawImage"></param>
        /// <param name="ImageDisplayProperty"></param>
        /// <returns></returns>
        gPoint PositionPoint(Box blkorininalbox, Box resizedimageboundingbox, bool drawImage, DisplayPropertyInfo ImageDisplayProperty)
        {
            gPoint pos = null;
            double w = blkorininalbox.Width; // block imaje olmadan genisligi
            double h = blkorininalbox.Height; // block imaji olmadan yuksekligi
            double imgW = resizedimageboundingbox.Width;   // block imaji ile birlikte genislik
            double imgH = resizedimageboundingbox.Height; // block imaji ile birlikte yuksekligi

            //Image
            switch (ImageDisplayProperty.ImagePosition)
            {
                // In every case drawImage true gives the picture's centre and false its lower-left
                // corner. Left-column x values start at 0 and vertical values run from 0 to h,
                // while centre and right columns are offset from the box's Left. Example: TopLeft
                // with h = 50, imgW = 20, imgH = 10 gives (10, 45) for true and (0, 40) for false.
                case ImagePositions.TopLeft:
                    if (drawImage)
                        pos = new gPoint(imgW / 2, h - imgH / 2);
                    else
                        pos = new gPoint(0, h - imgH);
                    break;
                case ImagePositions.MiddleLeft:
                    if (drawImage)
                        pos = new gPoint(imgW / 2, h / 2);
                    else
                        pos = new gPoint(0, h / 2 - imgH / 2);
                    break;
                case ImagePositions.BottomLeft:
                    if (drawImage)
                        pos = new gPoint(imgW / 2, imgH / 2);
                    else
                        pos = new gPoint(0, 0);
                    break;
                case ImagePositions.TopCenter:
                    // Centre column: x is the middle of the block box, Left + w / 2, minus imgW /
                    // 2 in the corner form.
                    if (drawImage)
                        pos = new gPoint(blkorininalbox.Left + w / 2, h - imgH / 2);
                    else
                        pos = new gPoint(blkorininalbox.Left + w / 2 - imgW / 2, h - imgH);
                    break;
                case ImagePositions.MiddleCenter:
                    if (drawImage)
                    {
                        // If both pin counts are positive, or both are zero, the picture is centred.
                        // If only the input count is zero, it shifts left by PinWidth / 2. If only the
                        // output count is zero, it shifts right by PinWidth / 2. For example, with Left
                        // = 0, w = 100 and PinWidth = 10, the x values are 50, 45 and 55.
                        if (InputCount > 0 && OutputCount > 0)
                            pos = new gPoint(blkorininalbox.Left + w / 2, h / 2);
                        else if (InputCount == 0 && OutputCount == 0)
                            pos = new gPoint(blkorininalbox.Left + w / 2, h / 2);
                        else if (InputCount == 0 && OutputCount > 0)
                            pos = new gPoint(blkorininalbox.Left + (w / 2 - ImageDisplayProperty.PinWidth / 2), h / 2);
                        else if (InputCount > 0 && OutputCount == 0)
                            pos = new gPoint(blkorininalbox.Left + (w / 2 + ImageDisplayProperty.PinWidth / 2), h / 2);
                    }
                    else
                    {
                        // Without drawImage the picture is centred on the block with no pin shift.
                        pos = new gPoint(blkorininalbox.Left + w / 2 - imgW / 2, h / 2 - imgH / 2);
                    }
                    break;
                case ImagePositions.BottomCenter:
                    if (drawImage)
                        pos = new gPoint(blkorininalbox.Left + w / 2, imgH / 2);
                    else
                        pos = new gPoint(blkorininalbox.Left + w / 2 - imgW / 2, 0);
                    break;
                // The right column keeps a strip of width PinWidth clear at the block's right
                // edge. Example: Left = 0, w = 100, PinWidth = 10, h = 50, imgW = 20, imgH = 10
                // gives (80, 45) for drawImage true and (70, 40) for false.
                case ImagePositions.TopRight:
                    if (drawImage)
                        pos = new gPoint(blkorininalbox.Left + w - ImageDisplayProperty.PinWidth - imgW / 2, h - imgH / 2);
                    else
                        pos = new gPoint(blkorininalbox.Left + w - ImageDisplayProperty.PinWidth - imgW, h - imgH);
                    break;
                case ImagePositions.MiddleRight:
                    if (drawImage)
                        pos = new gPoint(blkorininalbox.Left + w - ImageDisplayProperty.PinWidth - imgW / 2, h / 2);
                    else
                        pos = new gPoint(blkorininalbox.Left + w - ImageDisplayProperty.PinWidth - imgW, h / 2 - imgH / 2);
                    break;
                case ImagePositions.BottomRight:
                    if (drawImage)
                        pos = new gPoint(blkorininalbox.Left + w - ImageDisplayProperty.PinWidth - imgW / 2, imgH / 2);
                    else
                        pos = new gPoint(blkorininalbox.Left + w - ImageDisplayProperty.PinWidth - imgW, 0);
                    break;
                // Any other ImagePosition leaves pos null; movegPoints reads pos.x, so the Image
                // path would then throw.
                default:
                    break;
            }
            return pos;
        }
    }
}
