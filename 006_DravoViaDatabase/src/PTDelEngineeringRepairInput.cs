/*
 * Carries the arguments for deleting one engineering repair, read from and written to JSON with
 * Newtonsoft.Json. It has the same four members and rules as PTDelEngineeringConfirmationInput,
 * but it is a separate type that shares no code with it. Every key may be left out, and a missing
 * id, tenant or user becomes 0 while a missing flag becomes false.
 */
namespace DravoVia.Database {
    using System = global::System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class PTDelEngineeringRepairInput {
        
        private long _id;
        
        private int _tenantId;
        
        private long _editUserId;
        
        private bool _removeFromDb;
        
        /// <summary>
        /// Id may be missing, and then it is 0. Nothing here rejects 0, so the object can be built
        /// with no id set.
        /// </summary>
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
        /// If the removeFromDb key is missing, RemoveFromDb stays false. It is always written on
        /// output as true or false.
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
