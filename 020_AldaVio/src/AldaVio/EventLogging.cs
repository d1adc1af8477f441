using AldaVio.ProjectFile.DAL;

namespace AldaVio
{
    /// <summary>
    /// Entries the program writes to its application log about project records.
    /// </summary>
    public static class EventLogging
    {
        public static class DrawingEventLog
        {
            public enum DrawingEvents
            {
                Rename
            }

            /// <summary>
            /// Logs an event on a drawing record: the drawing, the field it touched, the event and its values.
            /// </summary>
            public static void LogDrawingEvent(Drawings drawing, string field, DrawingEvents drawingEvent, object[] values)
            {
                Workspace.Current.WriteApplicationLogEntry(string.Format("Drawing {0} {1} {2}: {3}", drawing.DrawingName, drawingEvent, field, string.Join(", ", values)));
            }
        }
    }
}
