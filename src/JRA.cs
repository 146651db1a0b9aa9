using System.Windows.Forms;

namespace OddsComp {
	/// <summary>
	/// 中央競馬クラス（シングルトン）
	/// </summary>
	class JRA {
		/// <summary>
		/// Created once when the class is first used; every caller shares this instance and its
		/// JVLink wrapper.
		/// </summary>
		private static JRA m_Instance = new JRA();

		public AxJVLinkWrapper JVLink;

		/// <summary>
		/// JRAクラスを取得します(シングルトン)。
		/// </summary>
		/// <returns>JRAオブジェクト</returns>
		public static JRA GetInstance()
		{
			return m_Instance;
		}

		/// <summary>
		/// JV-LINKを使用するための処理を行います。
		/// </summary>
		/// <param name="jvlink">AxJVLinkコンポーネント</param>
		public void Connect(AxJVDTLabLib.AxJVLink jvlink)
		{
			JVLink = new AxJVLinkWrapper(jvlink);
			// サービスキー設定
			int result = JVLink.JVInit();
			// Any nonzero JVInit result is raised, although JVLink stays assigned to the new
			// wrapper.
			if (result != 0)
			{
				throw new OddsCompJVLinkException("JVInit()でエラー発生",result);
			}

		}

		/// <summary>
		/// JV-LINKを切断します。
		/// </summary>
		public void Disconnect()
		{
			if (JVLink != null)
			{
				JVLink.JVClose();
			}
		}
		/// <summary>
		/// レースプログラムを取得します。
		/// </summary>
		/// <returns>レースプログラム情報</returns>
		public RaceProgram GetRaceProgram()
		{
			// The RaceProgram constructor reads from JVLink at once, so Connect must have
			// succeeded before this call.
			return new RaceProgram();
		}
	}
}
