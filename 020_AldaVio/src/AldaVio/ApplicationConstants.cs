namespace AldaVio
{
    /// <summary>
    /// Constants of the program.
    /// </summary>
    public static class ApplicationConstants
    {
        /// <summary>
        /// The keys DisplayPropertyInfo writes and reads in its "key~value;" text: each is the name
        /// of the property it stands for.
        /// </summary>
        public static class BlockPropertyKeyWords
        {
            /// <summary>
            /// DisplayPropertyInfo writes each value into stored text and reads it back, so
            /// changing a value means text written earlier no longer matches its key. Each value
            /// equals its constant's name, spelling included. No key may contain '~' or ';',
            /// because those separate key from value and one entry from the next.
            /// </summary>
            public const string BlockReferecePath = "BlockReferecePath";
            public const string BodyColor = "BodyColor";
            public const string BodyPenWidth = "BodyPenWidth";
            public const string BodyWidth = "BodyWidth";
            public const string BottomBulgeFactor = "BottomBulgeFactor";
            public const string CreationMode = "CreationMode";
            public const string DescriptorLocations = "DescriptorLocations";
            public const string ImageDisplayMode = "ImageDisplayMode";
            public const string ImagePosition = "ImagePosition";
            public const string ImageScaleFactor = "ImageScaleFactor";
            public const string LeftBulgeFactor = "LeftBulgeFactor";
            public const string MechanicalViewRule = "MechanicalViewRule";
            public const string NoSignalTypeDisplay = "NoSignalTypeDisplay";
            public const string NudgeHorizontalConnectorTextPosition = "NudgeHorizontalConnectorTextPosition";
            public const string NudgeHorizontalPinTextPosition = "NudgeHorizontalPinTextPosition";
            public const string NudgeVerticalConnectorTextPosition = "NudgeVerticalConnectorTextPosition";
            public const string NudgeVerticalPinTextPosition = "NudgeVerticalPinTextPosition";
            public const string PinSpacing = "PinSpacing";
            public const string PinWidth = "PinWidth";
            public const string RightBulgeFactor = "RightBulgeFactor";
            public const string ShapeMode = "ShapeMode";
            public const string ShapePath = "ShapePath";
            public const string StockShapeNumber = "StockShapeNumber";
            public const string TearBottom = "TearBottom";
            public const string TearLeftSide = "TearLeftSide";
            public const string TearRightSide = "TearRightSide";
            public const string TearTop = "TearTop";
            public const string TerminalMergeMode = "TerminalMergeMode";
            public const string TextHeight = "TextHeight";
            public const string TextOutSide = "TextOutSide";
            public const string TopBulgeFactor = "TopBulgeFactor";
            public const string VerticalPadding = "VerticalPadding";
            public const string VerticallyCenterPins = "VerticallyCenterPins";
        }
    }
}
