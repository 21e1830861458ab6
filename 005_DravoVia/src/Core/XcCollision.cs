/*
 * Records one overlap between two entities, each tagged with a source string, together with the
 * overlap mesh and a scaled volume. All state is set in the constructor and only read afterwards.
 * Equality treats the pair as unordered: a collision matches another whose entities and sources
 * are swapped. The overloads let callers test a stored collision against a raw entity pair, with
 * or without the sources.
 */
using System;
using System.Collections.Generic;
using DravoVia.Geometry;

namespace DravoVia.Core
{
    public class XcCollision
    {
        private readonly XcEntity _entity1;
        private readonly XcEntity _entity2;
        private readonly string _ent1Name;
        private readonly string _ent2Name;
        private readonly string _ent1Source;
        private readonly string _ent2Source;
        private readonly XcMesh _collisionMesh;
        private readonly float _vol;

        public XcCollision(XcEntity ent1, string ent1Source, XcEntity ent2, string ent2Source, XcMesh coll)
        {
            _entity1 = ent1;
            // Names are copied here, so the stored names keep their values even if the entity's
            // Name changes later.
            _ent1Name = ent1.Name;
            _entity2 = ent2;
            _ent2Name = ent2.Name;
            _ent1Source = ent1Source;
            _ent2Source = ent2Source;
            _collisionMesh = coll;
            // The mesh volume from GeomUtils is multiplied by a fixed factor once, so Volume is
            // never recomputed.
            _vol = GeomUtils.VolumeOfMesh(coll) * 61023.742f; 
        }

        public XcEntity Entity1
        {
            get { return _entity1; }
        }

        public XcEntity Entity2
        {
            get { return _entity2; }
        }

        public string Ent1Name
        {
            get { return _ent1Name; }
        }

        public string Ent2Name
        {
            get { return _ent2Name; }
        }

        public string Ent1Source
        {
            get { return _ent1Source; }
        }

        public string Ent2Source
        {
            get { return _ent2Source; }
        }

        public XcMesh CollisionMesh
        {
            get { return _collisionMesh; }
        }

        public float Volume
        {
            get { return _vol; }
        }

        public override bool Equals(object? obj)
        {
            // Exact type match is required, so a subclass instance never equals a base instance.
            if (obj == null || this.GetType() != obj.GetType()) return false;
            XcCollision c = obj as XcCollision;

            // Matching uses entity Guids, not names; the second clause accepts the same pair in
            // reverse order, provided the sources swap along with the entities.
            if ((this.Entity1.Guid == c.Entity1.Guid && this.Entity2.Guid == c.Entity2.Guid && this.Ent1Source == c.Ent1Source && this.Ent2Source == c.Ent2Source) ||
                (this.Entity1.Guid == c.Entity2.Guid && this.Entity2.Guid == c.Entity1.Guid && this.Ent1Source == c.Ent2Source && this.Ent2Source == c.Ent1Source))
                return true;

            return false;
        }

        public bool Equals(XcEntity ent1, XcEntity ent2, string source1, string source2)
        {
            // Same unordered test as Equals(object), but against loose entities and sources, so no
            // collision object is needed.
            if ((this.Entity1.Guid == ent1.Guid && this.Entity2.Guid == ent2.Guid && this.Ent1Source == source1 && this.Ent2Source == source2) || 
                (this.Entity1.Guid == ent2.Guid && this.Entity2.Guid == ent1.Guid && this.Ent1Source == source2 && this.Ent2Source == source1))
                return true;

            return false;
        }

        public bool Equals(XcEntity ent1, XcEntity ent2)
        {
            // Sources are ignored, so any collision between the two entities matches whatever
            // sources were recorded.
            if (this.Entity1.Guid == ent1.Guid && this.Entity2.Guid == ent2.Guid ||
                this.Entity1.Guid == ent2.Guid && this.Entity2.Guid == ent1.Guid)
                return true;

            return false;
        }

        public override int GetHashCode()
        {
            var h = -1800627074;
            // Summing is order-independent, so swapping entity 1 with entity 2 and their sources
            // gives the same hash.
            h += EqualityComparer<string>.Default.GetHashCode(Ent1Name);
            h += EqualityComparer<string>.Default.GetHashCode(Ent2Name);
            h += EqualityComparer<string>.Default.GetHashCode(Ent1Source);
            h += EqualityComparer<string>.Default.GetHashCode(Ent2Source);
            return h;
        }
    }
}
