/*
 * Abstract shape that publishes its ShapeGeometry to subscribers. Setting Offset, Range or
 * Smoothness stores the value and pushes freshly built geometry, and a new listener receives the
 * current geometry before it is registered.
 */
using System;
using UnityEngine;

namespace ZenveVik.Shape
{
    public abstract class Shape : Subject<ShapeGeometry>
    {
        private Vector3 offset;
        protected abstract ShapeGeometry GetGeometry();
        public abstract Ray[] GetRays(Transform tr);

        public Vector3 Offset
        {
            get { return offset; }
            set
            {
                offset = value;
                NotifyShapeModification();
            }
        }

        private float range = 100.0f;
        public float Range
        {
            get { return range; }
            set
            {
                if (value <= 0.0f)
                    return;
                // Non-positive values are ignored without notifying, and larger values are capped:
                // with rangeMax at 100, setting 150 stores 100.
                range = value >= rangeMax ? rangeMax : value;
                NotifyShapeModification();
            }
        }

        private float rangeMax = 100.0f;
        public float RangeMax
        {
            get { return rangeMax; }
            set
            {
                if (value <= 0.0f)
                    return;
                // Lowering the cap does not clamp the current range and does not notify listeners.
                rangeMax = value;
            }
        }

        private int smoothness = 24;
        public int Smoothness
        {
            get { return smoothness; }
            set
            {
                // Clamped to at least 1, so 0 or -3 become 1.
                smoothness = Mathf.Max(1, value);
                NotifyShapeModification();
            }
        }

        public override void AddListener(Action<ShapeGeometry> listener, out IDisposable unsubscriber)
        {
            listener(GetGeometry());
            base.AddListener(listener, out unsubscriber);
        }

        protected void NotifyShapeModification()
        {
            // Skips building geometry when nobody is listening.
            if (!HasListeners())
                return;
            Notify(GetGeometry());
        }
    }
}
