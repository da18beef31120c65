// Stand-in for Unity's Android Java bridge (not Android): no Android is here. Each call prints one
// line (class, method, arguments) and returns an object standing for the result, so a run shows
// the calls that the game makes.
using System;

namespace UnityEngine {
	public class AndroidJavaObject {
		readonly string self;

		public AndroidJavaObject(string className, params object[] args) : this(className) {
			Console.WriteLine("java new " + className + "(" + string.Join(", ", args) + ")");
		}

		internal AndroidJavaObject(string self) {
			this.self = self;
		}

		public void Call(string methodName, params object[] args) {
			Invoke(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args) {
			return Result<T>(Invoke(methodName, args));
		}

		public T CallStatic<T>(string methodName, params object[] args) {
			return Result<T>(Invoke(methodName, args));
		}

		public T GetStatic<T>(string fieldName) {
			Console.WriteLine("java " + self + "." + fieldName);
			return Result<T>(self + "." + fieldName);
		}

		string Invoke(string methodName, object[] args) {
			string call = self + "." + methodName + "(" + string.Join(", ", args) + ")";
			Console.WriteLine("java " + call);
			return call;
		}

		static T Result<T>(string standsFor) {
			if (typeof(T) == typeof(string)) {
				return (T)(object)standsFor;
			}
			return (T)(object)new AndroidJavaObject(standsFor);
		}

		public override string ToString() {
			return self;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}
	}
}
