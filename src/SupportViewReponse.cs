/*
 * Row click handler that opens answer repId, the index Support.Populate gave this row.
 */
using UnityEngine;

public class SupportViewReponse : MonoBehaviour {
	
	public int repId;
	
	public void OnClick() {
		Support.GetInstance().OpenReponse(repId);
	}
}
