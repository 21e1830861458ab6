using System;
using System.Collections.Generic;

namespace DravoVia.Geometry
{
    // An octree of bounding objects
    public class BoundsOctree<T>
    {
        int count;
        public int Count
        {
            get { return count; }
            private set { count = value; }
        }

        // The root node of the octree
        BoundsOctreeNode<T> rootNode;

        // Multiplier for the base size of each node, kept between 1 and 2
        readonly float loosenessVal;

        // Should be a non-zero value
        // Size that the octree was on creation
        readonly float initialWorldSize;

        // Minimum side length that a node can be - essentially an alternative to having a max depth
        readonly float minNodeSize;

        // Constructor for the bounds octree.
        // Size of the initial world, in one axis.
        // The center of the world
        // Nodes will not be smaller on any axis than minNodeSize.
        // So an OctTree of initialWorldSize = 16 and minNodeSize = 4 will have four nodes on each axis when fully divided.
        // Loosness is the multiplier for the base size for each octree node.
        public BoundsOctree(float initialWorldSize, XcVector3 initialWorldPos, float minNodeSize, float loosenessVal)
        {
            if (minNodeSize > initialWorldSize)
            {
                minNodeSize = initialWorldSize;
            }

            Count = 0;
            this.initialWorldSize = initialWorldSize;
            this.minNodeSize = minNodeSize;
            this.loosenessVal = (loosenessVal < 1.0f) ? 1.0f : (loosenessVal > 2.0f ? 2.0f: loosenessVal);
            rootNode = new BoundsOctreeNode<T>(this.initialWorldSize, this.minNodeSize, this.loosenessVal, initialWorldPos);
        }

        public void Add(T obj, XcExtents objBounds)
        {
            // Add object or expand the octree until it can be added
            int count = 0; // Safety check against infinite/excessive growth

            while (!rootNode.Add(obj, objBounds))
            {
                Grow(objBounds.GetCenterPoint() - rootNode.Center);
                if (++count > 20) return;
            }

            Count++;
        }

        // Remove an object. Makes the assumption that the object only exists once in the tree.
        // Object to remove.
        // True if the object was removed successfully.
        public bool Remove(T obj)
        {
            bool removed = rootNode.Remove(obj);

            // See if we can shrink the octree down now that we've removed the item
            if (removed)
            {
                Count--;
                Shrink();
            }

            return removed;
        }

        public bool Remove(T obj, XcExtents objBounds)
        {
            bool removed = rootNode.Remove(obj, objBounds);

            // See if we can shrink the octree down now that we've removed the item
            if (removed)
            {
                Count--;
                Shrink();
            }

            return removed;
        }

        // Check if the specified bounds intersect with anything in the tree. See also: GetColliding.
        // bounds to check.
        // True if there was a collision.
        public bool IsColliding(XcExtents checkBounds)
        {
            return rootNode.IsColliding(ref checkBounds);
        }

        // Check if the specified ray intersects with anything in the tree. See also: GetColliding.
        // ray to check.
        // What distance the ray should check for.
        // True if there was a collision.
        public bool IsColliding(XcRay checkRay, float maxDistance)
        {
            return rootNode.IsColliding(ref checkRay, maxDistance);
        }

        // Fills the list with objects that intersect with the specified bounds, if any. See also: IsColliding.
        // List result.
        // bounds to check.
        public void GetColliding(List<T> collidingWith, XcExtents checkBounds)
        {
            rootNode.GetColliding(ref checkBounds, collidingWith);
        }

        // Fills the list with objects that intersect with the specified ray, if any. See also: IsColliding.
        // List result.
        // ray to check.
        // What distance the ray should check for.
        public void GetColliding(List<T> collidingWith, XcRay checkRay, float maxDistance = float.PositiveInfinity)
        {
            rootNode.GetColliding(ref checkRay, collidingWith, maxDistance);
        }

        // Returns the pertaining bounds of the octree
        // Bounds of the root node
        public XcExtents GetMaxBounds()
        {
            return rootNode.GetBounds();
        }

        // Grow the octree to fit in all objects.
        // Direction to grow.
        void Grow(XcVector3 direction)
        {
            int xDirection = direction.X >= 0.0f ? 1 : -1;
            int yDirection = direction.Y >= 0.0f ? 1 : -1;
            int zDirection = direction.Z >= 0.0f ? 1 : -1;
            BoundsOctreeNode<T> oldRoot = rootNode;
            float half = rootNode.BaseLength / 2.0f;
            float newLength = rootNode.BaseLength * 2;
            XcVector3 newCenter = rootNode.Center + new XcVector3(xDirection * half, yDirection * half, zDirection * half);

            // Create a new, bigger octree root node
            rootNode = new BoundsOctreeNode<T>(newLength, minNodeSize, loosenessVal, newCenter);

            // Create 7 new octree children to go with the old root as children of the new root
            if (oldRoot.HasAnyObjects())
            {
                int rootPos = rootNode.BestFitChild(oldRoot.Center);
                BoundsOctreeNode<T>[] children = new BoundsOctreeNode<T>[8];
                for (int i = 0; i < 8; i++)
                {
                    if (i == rootPos)
                    {
                        children[i] = oldRoot;
                    }
                    else
                    {
                        xDirection = i % 2 == 0 ? -1 : 1;
                        yDirection = i > 3 ? -1 : 1;
                        zDirection = (i < 2 || (i > 3 && i < 6)) ? -1 : 1;
                        children[i] = new BoundsOctreeNode<T>(oldRoot.BaseLength, minNodeSize, loosenessVal, newCenter + new XcVector3(xDirection * half, yDirection * half, zDirection * half));
                    }
                }
                // Attach the new children to the new root node
                rootNode.SetChildren(children);
            }
        }

        // Shrink the octree if possible, else leave it the same.
        void Shrink()
        {
            rootNode = rootNode.ShrinkIfPossible(initialWorldSize);
        }

        // Returns all polygonal based geometry of each nodes for rendering
        public List<XcGeometry> GetBoundsGeometry()
        {
            return rootNode.GetBoundsGeometry(0);
        }
    }
}
