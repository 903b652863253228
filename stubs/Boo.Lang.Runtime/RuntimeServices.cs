// Stands in for Boo.Lang.Runtime.RuntimeServices of the UnityScript runtime (no registry serves it).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		private const BindingFlags AnyAccess = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// member "" is the default indexer; otherwise the member is read first and then indexed.
		public static object GetSlice(object target, string member, params object[] args)
		{
			if (!string.IsNullOrEmpty(member))
			{
				target = GetProperty(target, member);
			}
			if (target == null)
			{
				throw new NullReferenceException("GetSlice on null");
			}
			if (args.Length == 1)
			{
				if (target is UnityScript.Lang.Array a)
				{
					return a[ToIndex(args[0])];
				}
				if (target is IList list)
				{
					return list[ToIndex(args[0])];
				}
			}
			else if (target is System.Array arr && arr.Rank == args.Length)
			{
				return arr.GetValue(args.Select(ToIndex).ToArray());
			}
			PropertyInfo indexer = FindIndexer(target.GetType(), args);
			return indexer.GetValue(target, BindingFlags.DoNotWrapExceptions, null, CoerceArgs(indexer.GetIndexParameters(), args), null);
		}

		// The last argument is the value; the ones before it are the indices.
		public static object SetSlice(object target, string member, params object[] args)
		{
			if (!string.IsNullOrEmpty(member))
			{
				target = GetProperty(target, member);
			}
			if (target == null)
			{
				throw new NullReferenceException("SetSlice on null");
			}
			object value = args[args.Length - 1];
			object[] index = args.Take(args.Length - 1).ToArray();
			if (target is UnityScript.Lang.Array a && index.Length == 1)
			{
				a[ToIndex(index[0])] = value;
				return value;
			}
			if (target is System.Array arr && arr.Rank == index.Length)
			{
				value = Coerce(value, arr.GetType().GetElementType());
				arr.SetValue(value, index.Select(ToIndex).ToArray());
				return value;
			}
			if (target is IList list && index.Length == 1)
			{
				list[ToIndex(index[0])] = value;
				return value;
			}
			PropertyInfo indexer = FindIndexer(target.GetType(), index);
			value = Coerce(value, indexer.PropertyType);
			indexer.SetValue(target, value, BindingFlags.DoNotWrapExceptions, null, CoerceArgs(indexer.GetIndexParameters(), index), null);
			return value;
		}

		// target is an instance, or a System.Type for its static members.
		public static object GetProperty(object target, string name)
		{
			if (target == null)
			{
				throw new NullReferenceException("GetProperty '" + name + "' on null");
			}
			MemberInfo m = FindMember(target, name);
			if (m is PropertyInfo p)
			{
				return p.GetValue(p.GetMethod.IsStatic ? null : target, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			if (m is FieldInfo f)
			{
				return f.GetValue(f.IsStatic ? null : target);
			}
			if (name == "length")
			{
				if (target is string s)
				{
					return s.Length;
				}
				if (target is ICollection c)
				{
					return c.Count;
				}
			}
			throw new MissingMemberException(TypeOf(target).FullName, name);
		}

		// On a boxed struct the box itself is changed; returns the value set.
		public static object SetProperty(object target, string name, object value)
		{
			if (target == null)
			{
				throw new NullReferenceException("SetProperty '" + name + "' on null");
			}
			MemberInfo m = FindMember(target, name);
			if (m is PropertyInfo p && p.CanWrite)
			{
				value = Coerce(value, p.PropertyType);
				p.SetValue(p.SetMethod.IsStatic ? null : target, value, BindingFlags.DoNotWrapExceptions, null, null, null);
				return value;
			}
			if (m is FieldInfo f)
			{
				value = Coerce(value, f.FieldType);
				f.SetValue(f.IsStatic ? null : target, value);
				return value;
			}
			throw new MissingMemberException(TypeOf(target).FullName, name);
		}

		public static bool EqualityOperator(object a, object b)
		{
			if (a == null || b == null)
			{
				if (a == null && b == null)
				{
					return true;
				}
				// A destroyed engine object equals null, as in the engine.
				UnityEngine.Object u = (a ?? b) as UnityEngine.Object;
				return u is object && !(bool)u;
			}
			if (IsNumber(a) && IsNumber(b))
			{
				if (IsFloating(a) || IsFloating(b))
				{
					return Convert.ToDouble(a, CultureInfo.InvariantCulture) == Convert.ToDouble(b, CultureInfo.InvariantCulture);
				}
				return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);
			}
			if (a is string sa && b is string sb)
			{
				return string.Equals(sa, sb);
			}
			MethodInfo op = FindOperator("op_Equality", a, b);
			if (op != null && op.ReturnType == typeof(bool))
			{
				return (bool)op.Invoke(null, BindingFlags.DoNotWrapExceptions, null, CoerceArgs(op.GetParameters(), new[] { a, b }), null);
			}
			return a.Equals(b);
		}

		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Equality")
			{
				return EqualityOperator(lhs, rhs);
			}
			if (operatorName == "op_Inequality")
			{
				return !EqualityOperator(lhs, rhs);
			}
			if (operatorName == "op_Addition" && (lhs is string || rhs is string))
			{
				return string.Concat(lhs, rhs);
			}
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				return Arithmetic(operatorName, lhs, rhs);
			}
			MethodInfo op = FindOperator(operatorName, lhs, rhs);
			if (op == null)
			{
				throw new InvalidOperationException(operatorName + " is not defined for " + TypeName(lhs) + " and " + TypeName(rhs));
			}
			return op.Invoke(null, BindingFlags.DoNotWrapExceptions, null, CoerceArgs(op.GetParameters(), new[] { lhs, rhs }), null);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			if ((IsNumericType(toType) || toType == typeof(bool)) && (IsNumber(value) || value is bool))
			{
				return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
			}
			if (toType.IsEnum && IsNumber(value))
			{
				return Enum.ToObject(toType, value);
			}
			MethodInfo conversion = FindConversion(value.GetType(), toType);
			if (conversion != null)
			{
				return conversion.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null);
			}
			throw new InvalidCastException("Cannot coerce " + value.GetType().FullName + " to " + toType.FullName);
		}

		public static bool ToBool(object value)
		{
			if (value == null)
			{
				return false;
			}
			if (value is bool b)
			{
				return b;
			}
			if (value is UnityEngine.Object u)
			{
				return u;
			}
			if (IsNumber(value))
			{
				return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
			}
			if (value is string s)
			{
				return s.Length > 0;
			}
			return true;
		}

		public static int UnboxInt32(object value)
		{
			return value is int i ? i : Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}

		public static uint UnboxUInt32(object value)
		{
			return value is uint i ? i : Convert.ToUInt32(value, CultureInfo.InvariantCulture);
		}

		public static float UnboxSingle(object value)
		{
			return value is float f ? f : Convert.ToSingle(value, CultureInfo.InvariantCulture);
		}

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}

		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		// Boxed numbers: int op int stays int, uint op uint stays uint, uint with a signed or a long
		// goes to long, any float to float, any double or decimal to double.
		private static object Arithmetic(string op, object lhs, object rhs)
		{
			TypeCode a = Type.GetTypeCode(lhs.GetType()), b = Type.GetTypeCode(rhs.GetType());
			CultureInfo c = CultureInfo.InvariantCulture;
			if (a == TypeCode.Double || b == TypeCode.Double || a == TypeCode.Decimal || b == TypeCode.Decimal)
			{
				return Apply(op, Convert.ToDouble(lhs, c), Convert.ToDouble(rhs, c));
			}
			if (a == TypeCode.Single || b == TypeCode.Single)
			{
				return Apply(op, Convert.ToSingle(lhs, c), Convert.ToSingle(rhs, c));
			}
			if (IsUnsigned(a) && IsUnsigned(b))
			{
				if (a == TypeCode.UInt64 || b == TypeCode.UInt64)
				{
					return Apply(op, Convert.ToUInt64(lhs, c), Convert.ToUInt64(rhs, c));
				}
				if (a == TypeCode.UInt32 || b == TypeCode.UInt32)
				{
					return Apply(op, Convert.ToUInt32(lhs, c), Convert.ToUInt32(rhs, c));
				}
			}
			if (a == TypeCode.Int64 || b == TypeCode.Int64 || a == TypeCode.UInt64 || b == TypeCode.UInt64 || a == TypeCode.UInt32 || b == TypeCode.UInt32)
			{
				return Apply(op, Convert.ToInt64(lhs, c), Convert.ToInt64(rhs, c));
			}
			return Apply(op, Convert.ToInt32(lhs, c), Convert.ToInt32(rhs, c));
		}

		private static object Apply<T>(string op, T x, T y) where T : INumber<T>
		{
			switch (op)
			{
				case "op_Addition": return x + y;
				case "op_Subtraction": return x - y;
				case "op_Multiply": return x * y;
				case "op_Division": return x / y;
				case "op_Modulus": return x % y;
				case "op_GreaterThan": return x > y;
				case "op_LessThan": return x < y;
				case "op_GreaterThanOrEqual": return x >= y;
				case "op_LessThanOrEqual": return x <= y;
			}
			throw new InvalidOperationException(op + " is not defined for " + typeof(T).Name);
		}

		private static bool IsUnsigned(TypeCode c)
		{
			return c == TypeCode.Byte || c == TypeCode.UInt16 || c == TypeCode.UInt32 || c == TypeCode.UInt64;
		}

		private static bool IsFloating(object o)
		{
			return o is float || o is double;
		}

		private static bool IsNumber(object o)
		{
			return o != null && IsNumericType(o.GetType());
		}

		private static bool IsNumericType(Type t)
		{
			if (t.IsEnum)
			{
				return false;
			}
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
				case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
				case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
					return true;
			}
			return false;
		}

		private static int ToIndex(object index)
		{
			return UnboxInt32(index);
		}

		private static Type TypeOf(object target)
		{
			return target as Type ?? target.GetType();
		}

		private static string TypeName(object o)
		{
			return o == null ? "null" : o.GetType().FullName;
		}

		// Properties before fields, most derived class first, any access. A Type target looks at
		// its statics, then at the members of the Type object itself.
		private static MemberInfo FindMember(object target, string name)
		{
			Type type = target as Type;
			MemberInfo m = type != null ? FindMember(type, name, BindingFlags.Static) : null;
			return m ?? FindMember(target.GetType(), name, BindingFlags.Instance | BindingFlags.Static);
		}

		private static MemberInfo FindMember(Type type, string name, BindingFlags kind)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperties(AnyAccess | kind).FirstOrDefault(x => x.Name == name && x.GetIndexParameters().Length == 0);
				if (p != null)
				{
					return p;
				}
				FieldInfo f = t.GetField(name, AnyAccess | kind);
				if (f != null)
				{
					return f;
				}
			}
			return null;
		}

		private static PropertyInfo FindIndexer(Type type, object[] args)
		{
			PropertyInfo best = null;
			int bestScore = -1;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (PropertyInfo p in t.GetProperties(AnyAccess | BindingFlags.Instance))
				{
					int score = Score(p.GetIndexParameters(), args);
					if (p.GetIndexParameters().Length > 0 && score > bestScore)
					{
						best = p;
						bestScore = score;
					}
				}
			}
			if (best == null)
			{
				throw new MissingMemberException(type.FullName, "indexer with " + args.Length + " argument(s)");
			}
			return best;
		}

		// User-defined operators (e.g. Vector3 + Vector3) on either operand's type.
		private static MethodInfo FindOperator(string name, object lhs, object rhs)
		{
			object[] args = { lhs, rhs };
			MethodInfo best = null;
			int bestScore = -1;
			foreach (object o in args)
			{
				if (o == null)
				{
					continue;
				}
				foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
				{
					int score = m.Name == name ? Score(m.GetParameters(), args) : -1;
					if (score > bestScore)
					{
						best = m;
						bestScore = score;
					}
				}
			}
			return best;
		}

		private static MethodInfo FindConversion(Type from, Type to)
		{
			foreach (string name in new[] { "op_Implicit", "op_Explicit" })
			{
				foreach (Type owner in new[] { from, to })
				{
					foreach (MethodInfo m in owner.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy))
					{
						ParameterInfo[] ps = m.GetParameters();
						if (m.Name == name && ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(from) && to.IsAssignableFrom(m.ReturnType))
						{
							return m;
						}
					}
				}
			}
			return null;
		}

		// How well run-time arguments fit parameters: -1 = not at all, higher = closer.
		internal static int Score(ParameterInfo[] ps, object[] args)
		{
			if (ps.Length != args.Length)
			{
				return -1;
			}
			int total = 0;
			for (int i = 0; i < ps.Length; i++)
			{
				int s = Score(ps[i].ParameterType, args[i]);
				if (s < 0)
				{
					return -1;
				}
				total += s;
			}
			return total;
		}

		private static int Score(Type p, object arg)
		{
			if (arg == null)
			{
				return !p.IsValueType || Nullable.GetUnderlyingType(p) != null ? 1 : -1;
			}
			Type t = arg.GetType();
			if (p == t)
			{
				return 5;
			}
			if (p.IsAssignableFrom(t))
			{
				return p == typeof(object) ? 3 : 4;
			}
			if (IsNumericType(p) && IsNumber(arg))
			{
				return NumericRank(p) >= NumericRank(t) ? 2 : 1;
			}
			return FindConversion(t, p) != null ? 1 : -1;
		}

		private static int NumericRank(Type t)
		{
			switch (Type.GetTypeCode(t))
			{
				case TypeCode.SByte: case TypeCode.Byte: return 0;
				case TypeCode.Int16: case TypeCode.UInt16: return 1;
				case TypeCode.Int32: case TypeCode.UInt32: return 2;
				case TypeCode.Int64: case TypeCode.UInt64: return 3;
				case TypeCode.Single: return 4;
				default: return 5;
			}
		}

		internal static object[] CoerceArgs(ParameterInfo[] ps, object[] args)
		{
			object[] result = new object[args.Length];
			for (int i = 0; i < args.Length; i++)
			{
				result[i] = Coerce(args[i], ps[i].ParameterType);
			}
			return result;
		}
	}
}
