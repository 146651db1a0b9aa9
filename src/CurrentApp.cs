/*
 * Holds the executable name, product name and version read once from the running assembly, plus
 * the current time. Init must run before ExeName, Name or Version are read, because they stay null
 * until then; the form title and error message boxes use Name.
 */
using System;
using System.IO;
using System.Reflection;

namespace OddsComp {
	/// <summary>
	/// カレントアプリケーション情報クラス
	/// </summary>
	static class CurrentApp {
		/// <summary>
		/// 実行ファイル名(拡張子なし)を取得します。
		/// </summary>
		public static string ExeName { get; private set; }

		/// <summary>
		/// 製品名を取得します。
		/// </summary>
		public static string Name { get; private set; }

		/// <summary>
		/// バージョン("ver.1.0.0"の形式)を取得します。
		/// </summary>
		public static string Version { get; private set; }

		/// <summary>
		/// 現在の日時を取得します。
		/// </summary>
		public static DateTime Now
		{
			get
			{
				return DateTime.Now;
			}
		}

		/// <summary>
		/// 実行中のアセンブリから情報を読み込みます。
		/// </summary>
		public static void Init()
		{
			Assembly asm = Assembly.GetExecutingAssembly();
			ExeName = Path.GetFileNameWithoutExtension(asm.Location);
			Name = asm.GetCustomAttribute<AssemblyProductAttribute>().Product;
			Version version = asm.GetName().Version;
			Version = string.Format("ver.{0}.{1}.{2}", version.Major, version.Minor, version.Build);
		}
	}
}
