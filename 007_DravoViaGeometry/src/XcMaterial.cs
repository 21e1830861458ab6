/*
 * Holds a value-type surface material made of ambient, diffuse and specular colors, plus
 * shininess, specular power and a texture-shading switch. Setting a color, the shininess or the
 * specular power also raises a dirty flag, which callers read and clear through Dirty to tell when
 * derived state needs rebuilding. Equality and the hash both come from the six values combined in
 * GetHashCode.
 */
using System;

namespace DravoVia.Geometry {
    public struct XcMaterial : IEquatable<XcMaterial> {
        private XcColor _ambientColor;
        private XcColor _diffuseColor;
        private XcColor _specularColor;

        private float _shininess;
        private float _specularPower;

        private bool _shadeTexture;
        /// <summary>
        /// Both constructors set this to true, so a new material counts as needing processing;
        /// default(XcMaterial) skips the constructors and leaves it false, with every color zeroed.
        /// </summary>
        private bool _dirty;

        public XcColor AmbientColor {
            get => _ambientColor;
            // The tuple assignment stores the value and marks the material dirty in one
            // expression, and the other change-tracking setters use the same pattern.
            set => (_ambientColor, _dirty) = (value, true);
        }

        public XcColor DiffuseColor {
            get => _diffuseColor;
            set => (_diffuseColor, _dirty) = (value, true);
        }

        public XcColor SpecularColor {
            get => _specularColor;
            set => (_specularColor, _dirty) = (value, true);
        }

        public float Shininess {
            get => _shininess;
            set => (_shininess, _dirty) = (value, true);
        }

        public float SpecularPower {
            get => _specularPower;
            set => (_specularPower, _dirty) = (value, true);
        }

        public bool ShadeTexture {
            get => _shadeTexture;
            set => _shadeTexture = value;
        }

        public bool Dirty {
            // A readonly getter lets the flag be read on readonly instances without a defensive
            // copy.
            readonly get => _dirty;
            set => _dirty = value;
        }

        public int Hash => GetHashCode();

        /// <summary>
        /// This parameterless struct constructor runs for new XcMaterial() but not for default
        /// values or fresh array elements.
        /// </summary>
        public XcMaterial() {
            this._dirty = true;
            this._ambientColor = new XcColor(1.0, 0.2, 0.2, 0.2);
            this._diffuseColor = new XcColor(1.0, 0.5, 0.5, 0.5);
            this._specularColor = new XcColor(1.0, 1.0, 1.0, 1.0);
            this._shininess = 32.0f;
            this._specularPower = 0.0f;
            this._shadeTexture = true;
        }

        public XcMaterial(XcColor ambient, XcColor diffuse, XcColor specular,
            float shininess, float specularPower, bool shadeTexture) {
            this._dirty = true;
            this._ambientColor = ambient;
            this._diffuseColor = diffuse;
            this._specularColor = specular;
            this._shininess = shininess;
            this._specularPower = specularPower;
            this._shadeTexture = shadeTexture;
        }

        public bool Equals(XcMaterial other) {
            return this.Hash == other.Hash;
        }

        public static bool operator ==(XcMaterial left, XcMaterial right) {
            return left.Equals(right);
        }

        public static bool operator !=(XcMaterial left, XcMaterial right) {
            return !(left == right);
        }

        public override int GetHashCode() {
            // unchecked makes the multiply-add wrap on overflow instead of throwing in checked
            // builds, and because each step multiplies the running value by 31 before adding the
            // next hash, field order changes the result.
            unchecked {
                int hash = 17;
                hash = hash * 31 + AmbientColor.GetHashCode();
                hash = hash * 31 + DiffuseColor.GetHashCode();
                hash = hash * 31 + SpecularColor.GetHashCode();
                hash = hash * 31 + Shininess.GetHashCode();
                hash = hash * 31 + SpecularPower.GetHashCode();
                hash = hash * 31 + ShadeTexture.GetHashCode();
                return hash;
            }
        }
    }
}
