// Stand-in for VectorDraw.Professional.UndoRedo (VectorDraw Professional CAD engine): undo as plain
// bookkeeping. Each record is an object, a property name and the value to put back; groups are
// marker records. Written from the project's callers.
using System;
using System.Collections.Generic;
using VectorDraw.Geometry;
using VectorDraw.Professional.ActionUtilities;
using VectorDraw.Professional.vdObjects;

namespace VectorDraw.Professional.UndoRedo
{
    /// <summary>Marks the start (Value true) or the end (Value false) of a group on a stack.</summary>
    public class UndoGroup
    {
        public string Description { get; set; } = "Group";
        public bool Value { get; set; }
    }

    public class PropertyValue
    {
        public object ObjectOfProperty { get; }
        public string PropertyName { get; }
        public object Value { get; }
        public PropertyValue(object obj, string propertyName, object value) { ObjectOfProperty = obj; PropertyName = propertyName; Value = value; }
        internal static object CopyOf(object v) => v is Vertexes vs ? vs.Clone() : v is gPoint p ? p.Clone() : v;
        public object GetCurrentObjectPropertyValue() => CopyOf(ObjectOfProperty.GetType().GetProperty(PropertyName).GetValue(ObjectOfProperty, null));
        /// <summary>Puts the stored value back on the object.</summary>
        public void UpdateObjectPropertyValue(bool update, bool invalidate)
        {
            ObjectOfProperty.GetType().GetProperty(PropertyName).SetValue(ObjectOfProperty, CopyOf(Value), null);
            if (update && ObjectOfProperty is VectorDraw.Professional.vdObjects.vdPrimary p) p.Update();
            if (invalidate && ObjectOfProperty is VectorDraw.Professional.vdPrimaries.vdFigure f) f.Invalidate();
        }
    }

    public class UndoStack : Stack<PropertyValue> { }

    public partial class ModificationHistory
    {
        private readonly vdDocument doc;
        private readonly Stack<bool> enabled = new Stack<bool>();
        public ModificationHistory(vdDocument doc) { this.doc = doc; }
        public UndoStack UndoStackCollection { get; } = new UndoStack();
        public UndoStack RedoStackCollection { get; } = new UndoStack();
        public bool IsInAction { get; set; }
        public int GroupCount { get; private set; }
        public int UndoStackLength => UndoStackCollection.Count;
        public int RedoStackLength => RedoStackCollection.Count;
        public bool Enable => enabled.Count == 0 || enabled.Peek();
        public void PushEnable(bool enable) => enabled.Push(enable);
        public void PopEnable() { if (enabled.Count > 0) enabled.Pop(); }
        public void Clear() { UndoStackCollection.Clear(); RedoStackCollection.Clear(); GroupCount = 0; }
        public object LatestUndoHistoryValue => UndoStackCollection.Count == 0 ? null : UndoStackCollection.Peek();

        /// <summary>Puts a record on a stack unless an OnUndoStoreValue subscriber cancels it.</summary>
        public void AddToStack(UndoStack stack, bool isRedo, object obj, string propName, object value, bool unused1, bool unused2)
        {
            if (doc.RaiseUndoStoreValue(isRedo, obj, propName, value)) return;
            stack.Push(new PropertyValue(obj, propName, value));
        }
        /// <summary>Records the value a property had before a change (nothing while recording is off).</summary>
        public void StoreProperty(object obj, string propName, object oldValue)
        {
            if (!Enable) return;
            AddToStack(UndoStackCollection, false, obj, propName, oldValue, false, true);
            RedoStackCollection.Clear();
        }
        /// <summary>Opens (true) or closes (false) a group that one undo reverts at once.</summary>
        public void StoreUndoGroup(bool open)
        {
            if (!Enable) return;
            GroupCount += open ? 1 : -1;
            if (GroupCount < 0) GroupCount = 0;
            StoreProperty(new UndoGroup { Value = !open }, "Value", open);
        }
        public void StoreUndoGroup(bool open, string description)
        {
            if (!Enable) return;
            GroupCount += open ? 1 : -1;
            if (GroupCount < 0) GroupCount = 0;
            StoreProperty(new UndoGroup { Value = !open, Description = description }, "Value", open);
        }
        public bool Undo() => Move(UndoStackCollection, RedoStackCollection, true);
        public bool Redo() => Move(RedoStackCollection, UndoStackCollection, false);
        private bool Move(UndoStack from, UndoStack to, bool isRedo)
        {
            if (from.Count == 0) return false;
            int groups = 0;
            do
            {
                if (from.Count == 0) break;
                PropertyValue v = from.Pop();
                AddToStack(to, isRedo, v.ObjectOfProperty, v.PropertyName, v.GetCurrentObjectPropertyValue(), false, true);
                PushEnable(false);
                v.UpdateObjectPropertyValue(true, true);
                PopEnable();
                if (v.ObjectOfProperty is UndoGroup) groups += (bool)v.Value ? -1 : 1;
            } while (groups > 0);
            doc.Redraw(true);
            return true;
        }
    }
}

namespace VectorDraw.Professional.UndoRedo
{
    public class vdUndoHistory : ModificationHistory
    {
        public vdUndoHistory(VectorDraw.Professional.vdObjects.vdDocument doc) : base(doc) { }

        /// <summary>Makes the last count undo records one group, so one undo reverts them together.</summary>
        public void MakeGroup(int count)
        {
            if (count < 2 || UndoStackCollection.Count < count) return;
            var records = new PropertyValue[count];
            for (int i = 0; i < count; i++) records[i] = UndoStackCollection.Pop();
            UndoStackCollection.Push(new PropertyValue(new UndoGroup { Value = false }, "Value", true));
            for (int i = count - 1; i >= 0; i--) UndoStackCollection.Push(records[i]);
            UndoStackCollection.Push(new PropertyValue(new UndoGroup { Value = true }, "Value", false));
        }
    }

    /// <summary>An object whose changes go to an undo history (figures: their document's).</summary>
    public interface ISupportUndoStream
    {
        vdUndoHistory UndoHistory { get; }
    }
}

namespace VectorDraw.Professional.vdObjects
{
    public partial class vdDocument : VectorDraw.Professional.UndoRedo.ISupportUndoStream { }

    /// <summary>Marks a property whose change needs the document redrawn.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NeedRedrawAttribute : Attribute { }

    /// <summary>Marks a property whose change needs the object refreshed.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NeedRefreshAttribute : Attribute { }
}
