using System;
using System.Collections.Generic;

using Newtonsoft.Json.Linq;

internal abstract partial class FieldSetBase : ModelBase
{
	/// <summary>
	/// A field's JsonPath can list several ';'-separated paths, and their values are joined. Fields
	/// with no values are skipped.
	/// </summary>
	public IEnumerable<KeyValuePair<FieldDefinition, string>> GetJsonFieldValues(JObject json)
	{
		foreach (FieldDefinition field in Fields)
		{
			string[] paths = field.JsonPath.Split(new char[] { ';' });
			List<string> values = new List<string>();

			foreach (string part in paths)
			{
				string path = part;
				// A path without the prefix is wrapped into a full path. It then gets the suffix
				// only if the suffixed token exists.
				if (!path.StartsWith(ResourceStrings.Get(-387609811)))
				{
					path = string.Concat(ResourceStrings.Get(-387470055), path, ResourceStrings.Get(-387469982));
					if (JsonHelper.HasToken(json, string.Concat(path, ResourceStrings.Get(-387475241))))
					{
						path = string.Concat(path, ResourceStrings.Get(-387475241));
					}
				}

				JToken token = json.SelectToken(path);
				// A missing first part is tolerated. A part that is missing after earlier parts
				// matched is an error.
				if (token == null && values.Count > 0)
				{
					throw new Exception(string.Format(ResourceStrings.Get(-387474655), path, field.Name));
				}

				if (token != null)
				{
					values.Add(token.ToString());
				}
			}

			string value = string.Join(ResourceStrings.Get(-387649055), values);
			if (string.IsNullOrEmpty(value))
			{
				continue;
			}

			if (field.Formatter != null)
			{
				value = field.Formatter(value);
			}

			yield return new KeyValuePair<FieldDefinition, string>(field, value);
		}
	}

	/// <summary>
	/// Only fields that have a ValueProvider are yielded. Each provider runs lazily as the
	/// enumeration reaches it.
	/// </summary>
	public IEnumerable<KeyValuePair<FieldDefinition, string>> GetComputedFieldValues()
	{
		foreach (FieldDefinition field in Fields)
		{
			if (field.ValueProvider == null)
			{
				continue;
			}

			Logger.Info(ResourceStrings.Get(-387474668), field.Name);
			string value = field.ValueProvider();

			if (field.ValueFormatter != null)
			{
				value = field.ValueFormatter(value);
			}

			yield return new KeyValuePair<FieldDefinition, string>(field, value);
		}
	}
}
