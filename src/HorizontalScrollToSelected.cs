/*
 * Each frame, eases a ScrollRect horizontally toward the UI element the EventSystem has selected.
 * The selection counts only if it is a child, grandchild or great-grandchild of the content, and
 * it is raised to the content's direct child. The item's left edge is compared with the current
 * scroll offset, and normalizedPosition is lerped toward a new x by scrollSpeed times deltaTime
 * while the vertical part is kept.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[RequireComponent(typeof(ScrollRect))]
public class HorizontalScrollToSelected : MonoBehaviour

{
	private ScrollRect m_ScrollRect;
	private RectTransform m_RectTransform;
	private RectTransform m_ContentRectTransform;
	private RectTransform m_SelectedRectTransform;

	public float scrollSpeed = 10.0f;
	
	private GameObject LastSelected;

	void Awake()
	{
		m_ScrollRect = GetComponent<ScrollRect>();
		m_RectTransform = GetComponent<RectTransform>();
		m_ContentRectTransform = m_ScrollRect.content;
	}
	
	void Update()
	{
		this.UpdateScrollToSelected ();
		
	}

	void UpdateScrollToSelected()
	{
		GameObject go = EventSystem.current.currentSelectedGameObject;
	
		if (go == null) {
			return;
		}

		// Empty branch: a direct child of the content is used as it is.
		if (go.transform.parent == m_ContentRectTransform.transform) {
		}

		else if (go.transform.parent != null && go.transform.parent.parent == m_ContentRectTransform.transform) {
			go = go.transform.parent.gameObject;

		}

		else if (go.transform.parent != null && go.transform.parent.parent != null && go.transform.parent.parent.parent == m_ContentRectTransform.transform) {
			go = go.transform.parent.parent.gameObject;

		}
		else {
			// Item is not a child of content
			return;
		}
		LastSelected = go;

		m_SelectedRectTransform = go.GetComponent<RectTransform>();

		//Horizontal
		float contentWidth = m_ContentRectTransform.rect.width - m_RectTransform.rect.width;
		// Content no wider than the view has nowhere to scroll.
		if (contentWidth <= 0)
			return;
		// localPosition.x minus half the width is the item's left edge when its pivot is centred.
		float selectedPivotDistanceToTop = m_SelectedRectTransform.localPosition.x - m_SelectedRectTransform.rect.width/2;
		// Current offset in content units: normalized x 0.5 over a 600 span gives 300.
		float contentPivotDistanceToTop = m_ScrollRect.normalizedPosition.x * contentWidth ;
		
		float selectedPivotDistanceToBottom = contentPivotDistanceToTop - m_SelectedRectTransform.rect.width/2;
		float selectedPivotDistanceToBottom2 = contentPivotDistanceToTop + m_SelectedRectTransform.rect.width/2;
		
		// Above top
		if (selectedPivotDistanceToTop > selectedPivotDistanceToBottom)
		{
			float distItemTop = selectedPivotDistanceToTop - selectedPivotDistanceToBottom;
			float distContentPivotToNewPos = contentPivotDistanceToTop + distItemTop;
			float newContentNormalizedPos = distContentPivotToNewPos / contentWidth;
			
			if (!Mathf.Approximately(m_ScrollRect.horizontalNormalizedPosition, newContentNormalizedPos))
				m_ScrollRect.normalizedPosition = Vector2.Lerp(m_ScrollRect.normalizedPosition, new Vector2(newContentNormalizedPos, m_ScrollRect.verticalNormalizedPosition), scrollSpeed * Time.deltaTime);
		
		}
		// Below bottom
		else if (selectedPivotDistanceToTop < selectedPivotDistanceToBottom2)
		{
			float distItemBottom = selectedPivotDistanceToTop - selectedPivotDistanceToBottom2;
			float distContentPivotToNewPos = contentPivotDistanceToTop + distItemBottom;
			float newContentNormalizedPos = distContentPivotToNewPos / contentWidth;
			if (!Mathf.Approximately(m_ScrollRect.horizontalNormalizedPosition, newContentNormalizedPos))
				m_ScrollRect.normalizedPosition = Vector2.Lerp(m_ScrollRect.normalizedPosition, new Vector2(newContentNormalizedPos, m_ScrollRect.verticalNormalizedPosition), scrollSpeed * Time.deltaTime);
			
		}
	}
}
