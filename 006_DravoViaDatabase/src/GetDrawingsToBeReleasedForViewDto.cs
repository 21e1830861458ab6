using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace DravoVia.Database
{
    [GeneratedCode("NJsonSchema", "14.0.7.0 (NJsonSchema v11.0.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public class GetDrawingsToBeReleasedForViewDto 
    {
        public int DrawingCount { get; set; }

        public int ModelingCount { get; set; }

        public int PaCount { get; set; }

        public int DraftingCount { get; set; }

        public int CheckingCount { get; set; }

        public int EngineeringCount { get; set; }

        public int ReadyCount { get; set; }

        public int ReleaseCount { get; set; }

        public ICollection<PTDrawingToBeReleasedDto> Drawings { get; set; } = default!;
    }
}
