using System;

namespace ElviMex.Utils
{
	/// <summary>
	/// Une seule instance par type T, créée au premier accès à Instance
	/// </summary>
	public class Singleton<T> where T : class, new()
	{
		private static readonly Lazy<T> _instance = new Lazy<T>(() => new T());

		public static T Instance
		{
			get { return _instance.Value; }
		}
	}
}
