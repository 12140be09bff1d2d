using UnityEngine;

namespace TimeManagerEngine
{
	// Sits on the "ConfirmPanel" window and asks what GUIPanelsParams holds.
	public class ConfirmPanel : MonoBehaviour
	{
		[SerializeField]
		tk2dTextMesh titleLabel;
		[SerializeField]
		tk2dTextMesh bodyLabel;

		void OnEnable()
		{
			titleLabel.text = GUIPanelsParams.confirmTitle;
			bodyLabel.text = GUIPanelsParams.confirmBody;
		}

		void OnYesButton_clicked()
		{
			GUIPanelsParams.OnConfirmYes();
		}

		void OnNoButton_clicked()
		{
			GUIPanelsParams.OnConfirmNo();
		}
	}
}
