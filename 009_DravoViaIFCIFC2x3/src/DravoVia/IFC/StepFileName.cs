/*
 * Builds the STEP header file name record from caller-supplied user, domain and version strings
 * and the current time, and GetAttributes returns its seven values in a fixed order.
 */
#pragma warning disable CS0168
using System;
using System.Collections.Generic;
using j = DravoVia.IFC.IfcUtils;
using System.Globalization;
namespace DravoVia.IFC
{
	public class StepFileName
	{
		public string Name;
		public string TimeStamp;
		public List<string> Author;
		public List<string> Organization;
		public string PreprocessorVersion;
		public string OriginatingSystem;
		public string Authorization;

		public StepFileName(string username, string domain, string preprocessVersion, string xrayVersion)
		{
			this.Name = string.Empty;
			// Local clock time formatted with the invariant culture, so the text does not vary
			// with regional settings.
			this.TimeStamp = DateTime.Now.ToString(CultureInfo.InvariantCulture);
			// Author and Organization each wrap exactly one value; a null argument becomes a
			// single null entry.
			this.Author = new List<string> { username };
			this.Organization = new List<string> { domain };
			this.PreprocessorVersion = preprocessVersion;
			// The version is appended directly to a fixed prefix with no separator added.
			this.OriginatingSystem = j.iz("", 63389) + xrayVersion;
			this.Authorization = string.Empty;
		}

		public List<object> GetAttributes()
		{
			List<object> attributes = new List<object>();

			attributes.Add(this.Name);
			attributes.Add(this.TimeStamp);
			attributes.Add(this.Author);
			attributes.Add(this.Organization);
			attributes.Add(this.PreprocessorVersion);
			attributes.Add(this.OriginatingSystem);
			attributes.Add(this.Authorization);

			return attributes;
		}
	}
}
