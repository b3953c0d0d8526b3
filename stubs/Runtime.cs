// Small replacements of the UnityScript and Boo runtime helpers that the converted scripts call,
// written from those calls: late-bound member access, operators and parsing.
using System;
using System.Globalization;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, string rhs) => lhs + rhs;
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;

		/// <summary>Sets a public field or property by name on the target's runtime type.</summary>
		public static object SetProperty(object target, string name, object value)
		{
			var type = target.GetType();
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
			if (type.GetField(name, flags) is FieldInfo field) field.SetValue(target, Convert.ChangeType(value, field.FieldType));
			else if (type.GetProperty(name, flags) is PropertyInfo property) property.SetValue(target, Convert.ChangeType(value, property.PropertyType));
			else throw new MissingMemberException(type.Name, name);
			return value;
		}

		/// <summary>Adds two numbers in the wider of their runtime types, or joins strings.</summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName != "op_Addition") throw new NotSupportedException(operatorName);
			if (lhs is string || rhs is string) return string.Concat(lhs, rhs);
			var code = (TypeCode)Math.Max((int)Type.GetTypeCode(lhs.GetType()), (int)Type.GetTypeCode(rhs.GetType()));
			switch (code)
			{
				case TypeCode.Double: return Convert.ToDouble(lhs) + Convert.ToDouble(rhs);
				case TypeCode.Single: return Convert.ToSingle(lhs) + Convert.ToSingle(rhs);
				case TypeCode.Int64: return Convert.ToInt64(lhs) + Convert.ToInt64(rhs);
				default: return Convert.ToInt32(lhs) + Convert.ToInt32(rhs);
			}
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		/// <summary>Reads a public field or property by name; a Type as target reads a static one.</summary>
		public static object GetProperty(object target, string name)
		{
			var type = target as Type ?? target.GetType();
			var flags = BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
			object instance = target is Type ? null : target;
			if (type.GetField(name, flags) is FieldInfo field) return field.GetValue(instance);
			if (type.GetProperty(name, flags) is PropertyInfo property) return property.GetValue(instance);
			throw new MissingMemberException(type.Name, name);
		}

		/// <summary>Calls the public method whose parameters fit the arguments' runtime types; a Type as target calls a static one.</summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			var type = target as Type ?? target.GetType();
			var flags = BindingFlags.InvokeMethod | BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
			return type.InvokeMember(name, flags, Type.DefaultBinder, target is Type ? null : target, args);
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value) => int.Parse(value, CultureInfo.CurrentCulture);
		public static float parseFloat(string value) => float.Parse(value, CultureInfo.CurrentCulture);
	}

	/// <summary>UnityScript's dynamic array, built from an object array and read by index.</summary>
	public class Array
	{
		readonly object[] items;
		public Array(object[] items) { this.items = (object[])items.Clone(); }
		public object this[int index] { get => items[index]; set => items[index] = value; }
		public int length => items.Length;
	}
}
