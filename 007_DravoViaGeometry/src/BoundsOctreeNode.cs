using System.Collections.Generic;

namespace DravoVia.Geometry
{
    // A node of a BoundsOctree: holds the objects whose bounds fit in it and splits into eight children when it holds too many
    public class BoundsOctreeNode<T>
    {
        // An object in the octree, with its bounds
        class OctreeObject
        {
            public T Obj;
            public XcExtents Bounds;
        }

        // Objects a node holds before it splits
        const int NUM_OBJECTS_ALLOWED = 8;

        // Center of this node
        public XcVector3 Center { get; private set; }

        // Length of this node if it has a looseness of 1.0
        public float BaseLength { get; private set; }

        // Looseness value for this node
        float looseness;

        // Minimum size for a node in this octree
        float minSize;

        // Actual length of sides, taking the looseness value into account
        float adjLength;

        // Bounding box that represents this node
        XcExtents bounds;

        // Objects in this node
        readonly List<OctreeObject> objects = new List<OctreeObject>();

        // Child nodes, if any
        BoundsOctreeNode<T>[] children = null;

        // Bounds of potential children to this node. These are actual size (with looseness taken into account), not base size
        XcExtents[] childBounds;

        public BoundsOctreeNode(float baseLengthVal, float minSizeVal, float loosenessVal, XcVector3 centerVal)
        {
            SetValues(baseLengthVal, minSizeVal, loosenessVal, centerVal);
        }

        // Add an object. Returns false when the object does not fit in this node
        public bool Add(T obj, XcExtents objBounds)
        {
            if (!Encapsulates(bounds, objBounds))
                return false;

            SubAdd(obj, objBounds);
            return true;
        }

        // Remove an object (searching the whole node). Returns true when it was found and removed
        public bool Remove(T obj)
        {
            bool removed = false;

            for (int i = 0; i < objects.Count; i++)
            {
                if (EqualityComparer<T>.Default.Equals(objects[i].Obj, obj))
                {
                    objects.RemoveAt(i);
                    removed = true;
                    break;
                }
            }

            if (!removed && children != null)
            {
                for (int i = 0; i < 8; i++)
                {
                    removed = children[i].Remove(obj);
                    if (removed)
                        break;
                }
            }

            if (removed && children != null && ShouldMerge())
                Merge();

            return removed;
        }

        // Remove an object, searching only where its bounds can be
        public bool Remove(T obj, XcExtents objBounds)
        {
            if (!Encapsulates(bounds, objBounds))
                return false;

            return SubRemove(obj, objBounds);
        }

        // Check if the given bounds intersect with anything in this node or its children
        public bool IsColliding(ref XcExtents checkBounds)
        {
            if (!bounds.IntersectsWith(checkBounds))
                return false;

            foreach (OctreeObject o in objects)
            {
                if (o.Bounds.IntersectsWith(checkBounds))
                    return true;
            }

            if (children != null)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (children[i].IsColliding(ref checkBounds))
                        return true;
                }
            }

            return false;
        }

        // Check if the given ray intersects with anything in this node or its children, within maxDistance
        public bool IsColliding(ref XcRay checkRay, float maxDistance = float.PositiveInfinity)
        {
            if (!bounds.IntersectsWith(checkRay, out float distance) || distance > maxDistance)
                return false;

            foreach (OctreeObject o in objects)
            {
                if (o.Bounds.IntersectsWith(checkRay, out distance) && distance <= maxDistance)
                    return true;
            }

            if (children != null)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (children[i].IsColliding(ref checkRay, maxDistance))
                        return true;
                }
            }

            return false;
        }

        // Adds to the list every object whose bounds intersect the given bounds
        public void GetColliding(ref XcExtents checkBounds, List<T> result)
        {
            if (!bounds.IntersectsWith(checkBounds))
                return;

            foreach (OctreeObject o in objects)
            {
                if (o.Bounds.IntersectsWith(checkBounds))
                    result.Add(o.Obj);
            }

            if (children != null)
            {
                for (int i = 0; i < 8; i++)
                    children[i].GetColliding(ref checkBounds, result);
            }
        }

        // Adds to the list every object whose bounds the ray crosses within maxDistance
        public void GetColliding(ref XcRay checkRay, List<T> result, float maxDistance = float.PositiveInfinity)
        {
            if (!bounds.IntersectsWith(checkRay, out float distance) || distance > maxDistance)
                return;

            foreach (OctreeObject o in objects)
            {
                if (o.Bounds.IntersectsWith(checkRay, out distance) && distance <= maxDistance)
                    result.Add(o.Obj);
            }

            if (children != null)
            {
                for (int i = 0; i < 8; i++)
                    children[i].GetColliding(ref checkRay, result, maxDistance);
            }
        }

        // Set the eight children of this node (used when the tree grows)
        public void SetChildren(BoundsOctreeNode<T>[] childOctrees)
        {
            children = childOctrees;
        }

        public XcExtents GetBounds()
        {
            return bounds;
        }

        // The bounds of this node and of all its children, as lines
        public List<XcGeometry> GetBoundsGeometry(int depth)
        {
            List<XcGeometry> geometry = new List<XcGeometry>();
            geometry.AddRange(GeomUtils.GetBoundingLines(bounds));
            if (children != null)
            {
                for (int i = 0; i < 8; i++)
                    geometry.AddRange(children[i].GetBoundsGeometry(depth + 1));
            }
            return geometry;
        }

        // Shrink this node, if possible, to the one child that holds all objects. Returns the new root
        public BoundsOctreeNode<T> ShrinkIfPossible(float minLength)
        {
            if (BaseLength < 2 * minLength)
                return this;

            if (objects.Count == 0 && (children == null || children.Length == 0))
                return this;

            // Check objects in root
            int bestFit = -1;
            for (int i = 0; i < objects.Count; i++)
            {
                OctreeObject curObj = objects[i];
                int newBestFit = BestFitChild(curObj.Bounds.GetCenterPoint());
                if (i == 0 || newBestFit == bestFit)
                {
                    // In the same octant as the other(s). Does it fit completely inside that octant?
                    if (Encapsulates(childBounds[newBestFit], curObj.Bounds))
                    {
                        if (bestFit < 0)
                            bestFit = newBestFit;
                    }
                    else
                    {
                        // Nope, so we can't reduce. Otherwise we continue
                        return this;
                    }
                }
                else
                {
                    return this; // Can't reduce - objects fit in different octants
                }
            }

            // Check objects in children if there are any
            if (children != null)
            {
                bool childHadContent = false;
                for (int i = 0; i < children.Length; i++)
                {
                    if (children[i].HasAnyObjects())
                    {
                        if (childHadContent)
                            return this; // Can't shrink - another child had content already
                        if (bestFit >= 0 && bestFit != i)
                            return this; // Can't reduce - objects in root are in a different octant to objects in child
                        childHadContent = true;
                        bestFit = i;
                    }
                }
            }

            // Can reduce
            if (children == null)
            {
                // We don't have any children, so just shrink this node to the new size
                // We already know that everything will still fit in it
                SetValues(BaseLength / 2, minSize, looseness, childBounds[bestFit].GetCenterPoint());
                return this;
            }

            // No objects in entire octree
            if (bestFit == -1)
                return this;

            // We have children. Use the appropriate child as the new root node
            return children[bestFit];
        }

        // Index (0 to 7) of the child the given point lies in
        public int BestFitChild(XcVector3 objBoundsCenter)
        {
            return (objBoundsCenter.X <= Center.X ? 0 : 1) + (objBoundsCenter.Y >= Center.Y ? 0 : 4) + (objBoundsCenter.Z <= Center.Z ? 0 : 2);
        }

        // True if this node or any of its children holds an object
        public bool HasAnyObjects()
        {
            if (objects.Count > 0)
                return true;

            if (children != null)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (children[i].HasAnyObjects())
                        return true;
                }
            }

            return false;
        }

        void SetValues(float baseLengthVal, float minSizeVal, float loosenessVal, XcVector3 centerVal)
        {
            BaseLength = baseLengthVal;
            minSize = minSizeVal;
            looseness = loosenessVal;
            Center = centerVal;
            adjLength = looseness * baseLengthVal;

            // Create the bounding box
            XcVector3 size = new XcVector3(adjLength, adjLength, adjLength);
            bounds = new XcExtents(Center, size);

            float quarter = BaseLength / 4f;
            float childActualLength = (BaseLength / 2) * looseness;
            XcVector3 childActualSize = new XcVector3(childActualLength, childActualLength, childActualLength);
            childBounds = new XcExtents[8];
            for (int i = 0; i < 8; i++)
                childBounds[i] = new XcExtents(Center + ChildOffset(i, quarter), childActualSize);
        }

        // Offset of the center of child i from this node's center (the layout BestFitChild uses)
        static XcVector3 ChildOffset(int i, float quarter)
        {
            return new XcVector3(
                i % 2 == 0 ? -quarter : quarter,
                i > 3 ? -quarter : quarter,
                (i < 2 || (i > 3 && i < 6)) ? -quarter : quarter);
        }

        void SubAdd(T obj, XcExtents objBounds)
        {
            // We know it fits at this level if we've got this far

            // We always put things in the deepest possible child
            // So we can skip some checks if there are children aleady
            if (children == null)
            {
                // Just add if few objects are here, or children would be below min size
                if (objects.Count < NUM_OBJECTS_ALLOWED || (BaseLength / 2) < minSize)
                {
                    objects.Add(new OctreeObject { Obj = obj, Bounds = objBounds });
                    return;
                }

                // Fits at this level, but we can go deeper. Would it fit there?
                Split();

                // Now that we have the new children, see if this node's existing objects would fit there
                for (int i = objects.Count - 1; i >= 0; i--)
                {
                    OctreeObject existingObj = objects[i];
                    // Find which child the object is closest to based on where the
                    // object's center is located in relation to the octree's center
                    int bestFitChild = BestFitChild(existingObj.Bounds.GetCenterPoint());
                    // Does it fit?
                    if (Encapsulates(children[bestFitChild].bounds, existingObj.Bounds))
                    {
                        children[bestFitChild].SubAdd(existingObj.Obj, existingObj.Bounds); // Go a level deeper
                        objects.RemoveAt(i); // Remove from here
                    }
                }
            }

            // Handle the new object we're adding now
            int bestFit = BestFitChild(objBounds.GetCenterPoint());
            if (Encapsulates(children[bestFit].bounds, objBounds))
                children[bestFit].SubAdd(obj, objBounds);
            else
                objects.Add(new OctreeObject { Obj = obj, Bounds = objBounds });
        }

        bool SubRemove(T obj, XcExtents objBounds)
        {
            bool removed = false;

            for (int i = 0; i < objects.Count; i++)
            {
                if (EqualityComparer<T>.Default.Equals(objects[i].Obj, obj))
                {
                    objects.RemoveAt(i);
                    removed = true;
                    break;
                }
            }

            if (!removed && children != null)
            {
                int bestFitChild = BestFitChild(objBounds.GetCenterPoint());
                removed = children[bestFitChild].SubRemove(obj, objBounds);
            }

            if (removed && children != null && ShouldMerge())
                Merge();

            return removed;
        }

        // Splits the node into eight children
        void Split()
        {
            float quarter = BaseLength / 4f;
            float newLength = BaseLength / 2;
            children = new BoundsOctreeNode<T>[8];
            for (int i = 0; i < 8; i++)
                children[i] = new BoundsOctreeNode<T>(newLength, minSize, looseness, Center + ChildOffset(i, quarter));
        }

        // Merge all children into this node - the opposite of Split
        void Merge()
        {
            for (int i = 0; i < 8; i++)
                objects.AddRange(children[i].objects);
            children = null;
        }

        // True when this node and its children hold few enough objects to be merged into one node
        bool ShouldMerge()
        {
            int totalObjects = objects.Count;
            if (children != null)
            {
                foreach (BoundsOctreeNode<T> child in children)
                {
                    if (child.children != null)
                        return false; // If any of the *children* have children, there are definitely too many to merge
                    totalObjects += child.objects.Count;
                }
            }
            return totalObjects <= NUM_OBJECTS_ALLOWED;
        }

        // True when the inner bounds lie wholly in the outer bounds
        static bool Encapsulates(XcExtents outerBounds, XcExtents innerBounds)
        {
            return outerBounds.ContainsPoint(innerBounds.GetMinPoint()) && outerBounds.ContainsPoint(innerBounds.GetMaxPoint());
        }
    }
}
