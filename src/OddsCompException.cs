/*
 * Application exceptions. The JV-Link variant keeps the return code in Code and appends it to the
 * message, so code -100 adds "（戻り値：-100）".
 */
using System;

namespace OddsComp {
	/// <summary>
	/// OddsCompの例外クラス
	/// </summary>
	class OddsCompException : Exception {
		public OddsCompException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// JV-Linkの戻り値によるエラーの例外クラス
	/// </summary>
	class OddsCompJVLinkException : OddsCompException {
		/// <summary>
		/// JV-Linkの戻り値を取得します。
		/// </summary>
		public int Code { get; private set; }

		public OddsCompJVLinkException(string message, int code)
			: base(message + "（戻り値：" + code + "）")
		{
			Code = code;
		}
	}
}
