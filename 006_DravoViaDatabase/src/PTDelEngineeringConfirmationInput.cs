/*
 * Carries the arguments for deleting one engineering confirmation, read from and written to JSON
 * with Newtonsoft.Json. All four properties use DisallowNull on value types, so every key may be
 * left out, and the missing value keeps its default of 0 or false. On output all four are always
 * written, because none of them can be null.
 */
namespace DravoVia.Database {
    using System = global::System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDelEngineeringConfirmationInput {
        
        private long _id;
        
        private int _tenantId;
        
        private long _editUserId;
        
        private bool _removeFromDb;
        
        [Newtonsoft.Json.JsonPropertyAttribute("id", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("tenantId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public int TenantId {
            get {
                return this._tenantId;
            }
            set {
                this._tenantId = value;
            }
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("editUserId", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public long EditUserId {
            get {
                return this._editUserId;
            }
            set {
                this._editUserId = value;
            }
        }
        
        /// <summary>
        /// Because RemoveFromDb is a plain bool, a body that leaves out removeFromDb reads as
        /// false. Such a body cannot be told apart from one that sends false.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("removeFromDb", Required=Newtonsoft.Json.Required.DisallowNull, NullValueHandling=Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool RemoveFromDb {
            get {
                return this._removeFromDb;
            }
            set {
                this._removeFromDb = value;
            }
        }
    }
}
