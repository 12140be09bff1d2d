/*
 * Tracks the windows shown as modal in a set and keeps modalShadow active exactly while that set
 * is non-empty; ShowWnd and Hide each update both together. Names are matched with First, so an
 * unknown name throws InvalidOperationException. Hiding an inactive window does nothing, so no
 * hide animation plays for it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Shows and hides the GUI's windows, found by name, with the modal shadow behind a modal window.
public class wqWindowManager : MonoBehaviour
{
	[SerializeField]
	GameObject[] windows;
	[SerializeField]
	GameObject modalShadow;
	readonly HashSet<GameObject> modals = new HashSet<GameObject>();
	GameObject lastShown;

	public void ShowWnd(string wndName, bool animated, bool hideOthers, bool modal)
	{
		GameObject wnd = windows.First(w => w.name == wndName);
		if (hideOthers)
		{
			foreach (GameObject other in windows.Where(w => w != wnd))
				Hide(other, animated);
		}
		wnd.SetActive(true);
		Play(wnd, animated, "wnd_show");
		// Showing a window again without modal drops it from the set, which can turn the shadow
		// off.
		if (modal)
			modals.Add(wnd);
		else
			modals.Remove(wnd);
		modalShadow.SetActive(modals.Count > 0);
		lastShown = wnd;
	}

	public void HideWnd(string wndName, bool animated, bool hideOthers)
	{
		if (hideOthers)
			HideAll(animated);
		else
			Hide(windows.First(w => w.name == wndName), animated);
	}

	public void HideAll(bool animated)
	{
		foreach (GameObject wnd in windows)
			Hide(wnd, animated);
	}

	public void ChangeWndTo(string wndName, bool animated, bool hideOthers, bool modal)
	{
		// lastShown is not cleared on hide. If it is already inactive, Hide returns at once.
		if (lastShown != null)
			Hide(lastShown, animated);
		ShowWnd(wndName, animated, hideOthers, modal);
	}

	void Hide(GameObject wnd, bool animated)
	{
		if (!wnd.activeSelf)
			return;
		Play(wnd, animated, "wnd_hide");
		wnd.SetActive(false);
		modals.Remove(wnd);
		modalShadow.SetActive(modals.Count > 0);
	}

	static void Play(GameObject wnd, bool animated, string animation)
	{
		Animation anim = wnd.GetComponent<Animation>();
		if (animated && anim != null)
			anim.Play(animation);
	}
}
