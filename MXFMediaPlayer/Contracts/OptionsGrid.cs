namespace Contracts
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using System.Xml;

	/// <summary>
	/// A property grid that shows, under their categories, the options that an XML document holds,
	/// each with its help text. The XML holds one element per option under the root:
	///   &lt;options&gt;&lt;option category="Export" name="Overwrite" value="False" /&gt;&lt;/options&gt;
	/// The help text has one line per option, its name, '=' and the text:
	///   Overwrite=Replaces files that are already in the destination.
	/// An edited value is written back into the option's value attribute.
	/// </summary>
	public class OptionsGrid : PropertyGrid
	{
		public void LoadOptions(XmlDocument options, StreamReader help)
		{
			Dictionary<string, string> texts = new Dictionary<string, string>();
			string line;
			while ((line = help.ReadLine()) != null)
			{
				int separator = line.IndexOf('=');
				if (separator > 0)
				{
					texts[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
				}
			}
			List<PropertyDescriptor> shown = new List<PropertyDescriptor>();
			foreach (XmlElement option in options.DocumentElement.SelectNodes("option"))
			{
				string text;
				texts.TryGetValue(option.GetAttribute("name"), out text);
				shown.Add(new Option(option, text ?? ""));
			}
			SelectedObject = new Options(new PropertyDescriptorCollection(shown.ToArray()));
		}

		private class Options : CustomTypeDescriptor
		{
			private readonly PropertyDescriptorCollection options_;

			public Options(PropertyDescriptorCollection options)
			{
				options_ = options;
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return options_;
			}

			public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
			{
				return options_;
			}
		}

		private class Option : PropertyDescriptor
		{
			private readonly XmlElement option_;

			public Option(XmlElement option, string help)
				: base(option.GetAttribute("name"), new Attribute[] { new CategoryAttribute(option.GetAttribute("category")), new DescriptionAttribute(help) })
			{
				option_ = option;
			}

			public override Type ComponentType { get { return typeof(Options); } }
			public override bool IsReadOnly { get { return false; } }
			public override Type PropertyType { get { return typeof(string); } }
			public override bool CanResetValue(object component) { return false; }
			public override void ResetValue(object component) { }
			public override bool ShouldSerializeValue(object component) { return false; }

			public override object GetValue(object component)
			{
				return option_.GetAttribute("value");
			}

			public override void SetValue(object component, object value)
			{
				option_.SetAttribute("value", (string)value);
			}
		}
	}
}
