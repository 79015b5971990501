/*
 * Builds FileHelpers record types at runtime for reading delimited clip data. Each build defines a
 * public type in a new in-memory dynamic assembly, adds one public field per column, and marks the
 * type with IgnoreFirst, IgnoreEmptyLines and DelimitedRecord attributes from the instance's
 * settings. Columns come either from a list of names, each a string field with options from a
 * FileHelperFieldOptions, or from the public fields and properties of the clip interfaces and the
 * config type, whose FileHelpers field attributes are copied. Both field generators share
 * AddedFields, which each build clears first, so a name is defined once per type and later
 * duplicates are dropped. If no delimiter was given, the first build takes it from the config type
 * and keeps it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using FileHelpers;


namespace CALLATIA.Structure.Shared.Clips
{
	public class DynamicFileHelperClipTypeCreator
	{
		/// <summary>
		/// Type whose DelimitedRecord attribute supplies the fallback delimiter and whose public
		/// members become the last group of fields in CreateFileHelperRecordClipType.
		/// </summary>
		private Type ClipConfigType;
		public string RecordDelimiter { get; private set; }
		/// <summary>
		/// Names defined on the type of the latest build; each build starts it afresh.
		/// </summary>
		public List<string> AddedFields { get; private set; }
		/// <summary>
		/// These initial values are always replaced by the constructor, the only one the class has.
		/// </summary>
		private bool IgnoreEmptyLines = true;
		private int NumLinesToIgnore = 1;

		#region Constructor
		/// <summary>
		/// recordDelimiter may be null or empty; it is then resolved from clipConfigType on the
		/// first build. numLinesToIgnore becomes the IgnoreFirst count, for example 1 to skip a
		/// single header line.
		/// </summary>
		public DynamicFileHelperClipTypeCreator(Type clipConfigType, string recordDelimiter, bool ignoreEmptyLines, int numLinesToIgnore)
		{
			RecordDelimiter = recordDelimiter;
			IgnoreEmptyLines = ignoreEmptyLines;
			NumLinesToIgnore = numLinesToIgnore;

			ClipConfigType = clipConfigType;
			AddedFields = new List<string>();
		}
		#endregion

		/// <summary>
		/// Builds a type with one string field per cleaned, distinct name in fieldNames. A null
		/// fieldNames throws from Any; an empty list yields a type with no fields.
		/// </summary>
		public Type CreateFileHelperRecordType(List<string> fieldNames, FileHelperFieldOptions fieldOptions)
		{
			if (String.IsNullOrEmpty(RecordDelimiter))
			{
				RecordDelimiter = this.GetRecordDelimiterFromClassAttribute(ClipConfigType);
			}
			// Each call makes its own dynamic assembly, so reusing the same assembly and type
			// names across calls does not collide.
			AssemblyName name = new AssemblyName("dynamicAssembly");
			AssemblyBuilder dynamicAssembly = AssemblyBuilder.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
			ModuleBuilder dynamicModule = dynamicAssembly.DefineDynamicModule("dynamicModule");
			TypeBuilder tb = dynamicModule.DefineType("dynamicType", TypeAttributes.Public);
			// Cleared before the fields are generated so names from an earlier build do not
			// suppress fields of this one.
			AddedFields.Clear();

			GenerateFileHelperTypeFields(fieldNames, fieldOptions, tb);

			Type[] constructorParameterType = new Type[1] { typeof(int) };
			CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(IgnoreFirstAttribute).GetConstructor(constructorParameterType), new object[] { NumLinesToIgnore });
			tb.SetCustomAttribute(attrBuilder);

			constructorParameterType = new Type[1] { typeof(bool) };
			attrBuilder = new CustomAttributeBuilder(typeof(IgnoreEmptyLinesAttribute).GetConstructor(constructorParameterType), new object[] { IgnoreEmptyLines });
			tb.SetCustomAttribute(attrBuilder);

			constructorParameterType = new Type[2] { typeof(string), typeof(string) };
			attrBuilder = new CustomAttributeBuilder(typeof(DelimitedRecordAttribute).GetConstructor(constructorParameterType), new object[] { RecordDelimiter, null });
			tb.SetCustomAttribute(attrBuilder);

			return tb.CreateTypeInfo();
		}


		/// <summary>
		/// Adds fields from IClipTransferFields, IClipBase, IClipConfig and then ClipConfigType in
		/// that order; a name found in several sources is defined by the first, with that member's
		/// type and attributes.
		/// </summary>
		public Type CreateFileHelperRecordClipType()
		{
			if (String.IsNullOrEmpty(RecordDelimiter))
			{
				RecordDelimiter = this.GetRecordDelimiterFromClassAttribute(ClipConfigType);
			}
			AssemblyName name = new AssemblyName("dynamicAssembly");
			AssemblyBuilder dynamicAssembly = AssemblyBuilder.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
			ModuleBuilder dynamicModule = dynamicAssembly.DefineDynamicModule("dynamicModule");
			TypeBuilder tb = dynamicModule.DefineType("dynamicType", TypeAttributes.Public);
			AddedFields.Clear();

			// GetProperties on an interface returns only the members it declares, not those of
			// interfaces it extends, so each interface is walked on its own.
			this.GenerateFileHelperTypeFields(typeof(IClipTransferFields), BindingFlags.Instance | BindingFlags.Public, tb);
			this.GenerateFileHelperTypeFields(typeof(IClipBase), BindingFlags.Instance | BindingFlags.Public, tb);
			this.GenerateFileHelperTypeFields(typeof(IClipConfig), BindingFlags.Instance | BindingFlags.Public, tb);
			this.GenerateFileHelperTypeFields(ClipConfigType, BindingFlags.Instance | BindingFlags.Public, tb);

			Type[] constructorParameterType = new Type[1] { typeof(int) };
			CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(IgnoreFirstAttribute).GetConstructor(constructorParameterType), new object[] { NumLinesToIgnore });
			tb.SetCustomAttribute(attrBuilder);

			constructorParameterType = new Type[1] { typeof(bool) };
			attrBuilder = new CustomAttributeBuilder(typeof(IgnoreEmptyLinesAttribute).GetConstructor(constructorParameterType), new object[] { IgnoreEmptyLines });
			tb.SetCustomAttribute(attrBuilder);

			constructorParameterType = new Type[2] { typeof(string), typeof(string) };
			attrBuilder = new CustomAttributeBuilder(typeof(DelimitedRecordAttribute).GetConstructor(constructorParameterType), new object[] { RecordDelimiter, null });
			tb.SetCustomAttribute(attrBuilder);

			return tb.CreateTypeInfo();
		}

		/// <summary>
		/// Builds a fresh type and returns a new instance of it with default field values. Generic
		/// and Clip both use the clip type; any other value leaves the type null and
		/// Activator.CreateInstance throws ArgumentNullException.
		/// </summary>
		public object CreateFileHelperRecordClass(FileHelperRecordClipType recordClipType)
		{
			Type f_ac_Type = null;
			switch (recordClipType)
			{
				case FileHelperRecordClipType.Generic:
					f_ac_Type = this.CreateFileHelperRecordClipType();
					break;

				case FileHelperRecordClipType.Clip:
					f_ac_Type = this.CreateFileHelperRecordClipType();
					break;
			}
			return Activator.CreateInstance(f_ac_Type);
		}

		/// <summary>
		/// Reads the DelimitedRecord attribute declared on the type itself, not on base classes,
		/// and returns its Separator, or ";" when there is none.
		/// </summary>
		protected string GetRecordDelimiterFromClassAttribute(Type type)
		{
			DelimitedRecordAttribute f_DelimitedRecordAttribute = (DelimitedRecordAttribute)type.GetCustomAttribute(typeof(DelimitedRecordAttribute), false);
			if (f_DelimitedRecordAttribute != null)
			{
				return f_DelimitedRecordAttribute.Separator;
			}
			return ";";
		}

		protected void GenerateFileHelperTypeFields(Type type, BindingFlags bindingFlags, TypeBuilder tb)
		{
			MemberInfo[] f_Members = type.GetFields(bindingFlags).Cast<MemberInfo>().Concat(type.GetProperties(bindingFlags)).ToArray();

			foreach (MemberInfo member in f_Members)
			{
				// A hidden member is skipped without claiming its name, so a later source can
				// still add a visible member with that name.
				FieldHiddenAttribute fieldHiddenAttribute = (FieldHiddenAttribute)member.GetCustomAttribute(typeof(FieldHiddenAttribute), true);

				if (fieldHiddenAttribute == null && !this.AddedFields.Contains(member.Name))
				{
					this.AddedFields.Add(member.Name);
					FieldBuilder fieldBuilder = tb.DefineField(member.Name, this.GetUnderlyingType(member), FieldAttributes.Public);

					// Only these five FileHelpers attributes are copied, each only when declared
					// directly on the member.
					FieldTrimAttribute trimAttribute = (FieldTrimAttribute)member.GetCustomAttribute(typeof(FieldTrimAttribute), false);
					if (trimAttribute != null)
					{
						Type[] constructorParameterType = new Type[1] { typeof(TrimMode) };
						CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(FieldTrimAttribute).GetConstructor(constructorParameterType), new object[] { trimAttribute.TrimMode });
						fieldBuilder.SetCustomAttribute(attrBuilder);
					}

					FieldOptionalAttribute optionalAttribute = (FieldOptionalAttribute)member.GetCustomAttribute(typeof(FieldOptionalAttribute), false);
					if (optionalAttribute != null)
					{
						Type[] constructorParameterType = new Type[0];
						CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(FieldOptionalAttribute).GetConstructor(constructorParameterType), new object[] { });
						fieldBuilder.SetCustomAttribute(attrBuilder);
					}

					FieldQuotedAttribute quotedAttribute = (FieldQuotedAttribute)member.GetCustomAttribute(typeof(FieldQuotedAttribute), false);
					if (quotedAttribute != null)
					{
						// Rebuilt through the char, QuoteMode, MultilineMode constructor from the
						// source attribute's properties, so all three settings carry over.
						Type[] constructorParameterType = new Type[3] { typeof(char), typeof(QuoteMode), typeof(MultilineMode) };
						CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(FieldQuotedAttribute).GetConstructor(constructorParameterType), new object[] { quotedAttribute.QuoteChar, quotedAttribute.QuoteMode, quotedAttribute.QuoteMultiline });
						fieldBuilder.SetCustomAttribute(attrBuilder);
					}

					FieldNullValueAttribute nullValueAttribute = (FieldNullValueAttribute)member.GetCustomAttribute(typeof(FieldNullValueAttribute), false);
					if (nullValueAttribute != null)
					{
						Type[] constructorParameterType = new Type[1] { typeof(object) };
						CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(FieldNullValueAttribute).GetConstructor(constructorParameterType), new object[] { nullValueAttribute.NullValue });
						fieldBuilder.SetCustomAttribute(attrBuilder);
					}

					FieldConverterAttribute converterAttribute = (FieldConverterAttribute)member.GetCustomAttribute(typeof(FieldConverterAttribute), false);
					if (converterAttribute != null)
					{
						// The converter's constructor arguments are rebuilt from
						// CustomAttributeData. Array arguments arrive as collections of
						// CustomAttributeTypedArgument, which CustomAttributeBuilder can't take,
						// so they are turned into plain arrays of their values.
						CustomAttributeData converterData = member.GetCustomAttributesData().First(data => data.AttributeType == typeof(FieldConverterAttribute));
						CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(converterData.Constructor, converterData.ConstructorArguments.Select(argument => argument.Value is IEnumerable<CustomAttributeTypedArgument> items ? items.Select(item => item.Value).ToArray() : argument.Value).ToArray());
						fieldBuilder.SetCustomAttribute(attrBuilder);
					}
				}
			}
		}

		/// <summary>
		/// Every name becomes a public string field, and the same FileHelperFieldOptions apply to
		/// all of them.
		/// </summary>
		protected void GenerateFileHelperTypeFields(List<string> fieldNames, FileHelperFieldOptions fieldOptions, TypeBuilder tb)
		{
			if (!fieldNames.Any())
			{
				return;
			}
			else
			{
				for (int fieldIndex = 0; fieldIndex < fieldNames.Count; fieldIndex++)
				{
					// A blank name, or one left empty by the cleaning, becomes "Field " plus its
					// 1-based position, for example index 2 gives "Field 3"; other names lose
					// whitespace, quotes, slashes and hyphens, so "Zip Code" becomes "ZipCode".
					String f_fName = String.IsNullOrEmpty(fieldNames[fieldIndex]) ? "Field " + (fieldIndex + 1).ToString() : Regex.Replace(fieldNames[fieldIndex], @"[\s""\/-]", "");
					if (f_fName == "") f_fName = "Field " + (fieldIndex + 1).ToString();
					// A cleaned name seen before is skipped, so names like "Zip Code" and
					// "ZipCode" yield one field and the type has fewer fields than the list has
					// entries.
					if (!this.AddedFields.Contains(f_fName))
					{
						this.AddedFields.Add(f_fName);
						FieldBuilder fieldBuilder = tb.DefineField(f_fName, typeof(string), FieldAttributes.Public);


						if (fieldOptions.FieldOptional)
						{
							Type[] constructorParameterType = new Type[0];
							CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(FieldOptionalAttribute).GetConstructor(constructorParameterType), new object[] { });
							fieldBuilder.SetCustomAttribute(attrBuilder);
						}

						if (fieldOptions.FieldQuoted)
						{
							// Unlike the member-based copy, this uses the two-argument
							// constructor, so only the quote char and quote mode are given.
							Type[] constructorParameterType = new Type[2] { typeof(char), typeof(QuoteMode) };
							CustomAttributeBuilder attrBuilder = new CustomAttributeBuilder(typeof(FieldQuotedAttribute).GetConstructor(constructorParameterType), new object[] { fieldOptions.QuoteChar, fieldOptions.FieldQuoteMode });
							fieldBuilder.SetCustomAttribute(attrBuilder);
						}

						// Trim is always applied, with whatever TrimMode the options hold.
						Type[] constructorParameterTrimMode = new Type[1] { typeof(TrimMode) };
						CustomAttributeBuilder attrBuilderTrimMode = new CustomAttributeBuilder(typeof(FieldTrimAttribute).GetConstructor(constructorParameterTrimMode), new object[] { fieldOptions.FieldTrimMode });
						fieldBuilder.SetCustomAttribute(attrBuilderTrimMode);

					}
				}
			}
		}

		/// <summary>
		/// Returns the type a member holds or yields; only fields and properties reach it from this
		/// class, and any member kind beyond the four cases throws ArgumentException.
		/// </summary>
		private Type GetUnderlyingType(MemberInfo mi)
		{
			switch (mi.MemberType)
			{
				case MemberTypes.Event:
					return ((EventInfo)mi).EventHandlerType;

				case MemberTypes.Field:
					return ((FieldInfo)mi).FieldType;

				case MemberTypes.Method:
					return ((MethodInfo)mi).ReturnType;

				case MemberTypes.Property:
					return ((PropertyInfo)mi).PropertyType;

				default:
					throw new ArgumentException(
					 "Input MemberInfo must be if type EventInfo, " +
					 "FieldInfo, MethodInfo, or PropertyInfo");
			}
		}
	}
}
