/*
 * Wraps the JV-Link control held by the form so callers can initialise it, open stored or
 * real-time data, pull records one at a time and close it through one object. JVReadLine hides the
 * status codes by looping over JVRead and turning any unexpected code into an
 * OddsCompJVLinkException. The expected order is JVInit, then JVOpen or JVRTOpen, then JVReadLine
 * until it returns null, then JVClose.
 */
using System.Threading;

namespace OddsComp {
	/// <summary>
	/// JV-Linkコンポーネントのラッパークラス
	/// </summary>
	class AxJVLinkWrapper {
		/// <summary>
		/// ソフトウェアID(利用キー未登録のソフトウェア)
		/// </summary>
		private const string SID = "UNKNOWN";

		/// <summary>
		/// Supplied by the caller; this class never creates or disposes it.
		/// </summary>
		private AxJVDTLabLib.AxJVLink m_JVLink;

		public AxJVLinkWrapper(AxJVDTLabLib.AxJVLink jvlink)
		{
			m_JVLink = jvlink;
		}

		/// <summary>
		/// JV-Linkを初期化します。
		/// </summary>
		/// <returns>JVInitの戻り値</returns>
		public int JVInit()
		{
			return m_JVLink.JVInit(SID);
		}

		/// <summary>
		/// 蓄積系データの読み込みを開始します。
		/// </summary>
		/// <returns>JVOpenの戻り値</returns>
		public int JVOpen(string dataspec, string fromtime, int option,
			ref int readcount, ref int downloadcount, out string lastfiletimestamp)
		{
			return m_JVLink.JVOpen(dataspec, fromtime, option, ref readcount, ref downloadcount, out lastfiletimestamp);
		}

		/// <summary>
		/// 速報系データの読み込みを開始します。
		/// </summary>
		/// <returns>JVRTOpenの戻り値</returns>
		public int JVRTOpen(string dataspec, string key)
		{
			return m_JVLink.JVRTOpen(dataspec, key);
		}

		/// <summary>
		/// 次のレコードを読み込みます。
		/// </summary>
		/// <returns>レコード。全件読み込み済みの場合はnull</returns>
		public string JVReadLine()
		{
			while (true)
			{
				string buff;
				int size;
				string filename;
				// Any positive return means buff holds a record; zero and negative values are
				// status codes handled below.
				int ret = m_JVLink.JVRead(out buff, out size, out filename);
				if (ret > 0)
				{
					return buff;
				}
				switch (ret)
				{
					case 0:		// 全件読み込み終了
						return null;
					// break leaves only the switch, so the while loop calls JVRead again for the
					// next file.
					case -1:	// ファイル切り替わり
						break;
					case -3:	// ダウンロード中
						// Waits 100 ms before retrying so the loop does not spin while data is
						// still downloading.
						Thread.Sleep(100);
						break;
					// Any other code, including other negative values, stops reading and keeps the
					// code in the exception.
					default:
						throw new OddsCompJVLinkException("JVRead()でエラー発生", ret);
				}
			}
		}

		/// <summary>
		/// 読み込みを終了します。
		/// </summary>
		/// <returns>JVCloseの戻り値</returns>
		public int JVClose()
		{
			return m_JVLink.JVClose();
		}
	}
}
