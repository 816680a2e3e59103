/*
 * Base for a menu entry that keeps a list of child buttons, sets their checked and selected flags
 * from their bought state, and finds them by id; subclasses draw the entry and fill Buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class MenuListButton {
    public abstract void DisplayButton(float padding, bool handleTap);

    public string Id { get; set; }

    public string Name { get; set; }

    public bool IsChecked { get; private set; }

    public bool IsBought { get; set; }

    public bool IsSelected { get; set; }

    public string Description { get; protected set; }

    public Texture2D ButtonBackground { get; set; }

    public GUISkin MenuSkin { get; set; }

    public ButtonInfo Info { get; set; }

    public ButtonInfo CheckedInfo { get; set; }

    public Font ButtonNameFont { get; set; }

    public List<MenuListButton> Buttons { get; protected set; }

    /// <summary>
    /// Buttons is only set by subclasses, so this and the other list methods fail while it is still
    /// null.
    /// </summary>
    public void UncheckAll() {
        foreach (MenuListButton button in Buttons) {
            button.IsChecked = false;
        }
    }

    public void UnselectAll() {
        foreach (MenuListButton button in Buttons) {
            button.IsSelected = false;
        }
    }

    public void SetChecked(MenuListButton button) {
        // Bought buttons always end unchecked; others flip, so an unbought checked button becomes
        // unchecked.
        var isChecked = button.IsChecked;
        if (button.IsBought) {
            button.IsChecked = false;
        }
        else {
            button.IsChecked = !isChecked;
        }
    }

    public void SetSelected(MenuListButton button) {
        // Selection mirrors ownership: an unbought button is deselected rather than selected.
        button.IsSelected = button.IsBought;
    }

    private MenuListButton GetButtonById(string id) {
        // First throws when no button has this id; with duplicate ids the earliest one wins.
        return Buttons.Where(button => button.Id == id).First();
    }

    public List<MenuListButton> GetButtonsById(List<string> ids) {
        // The result follows the order of ids, with one entry per id, repeats included.
        return ids.Select(id => GetButtonById(id)).ToList();
    }

    public List<MenuListButton> GetNonBoughtButtonsById(List<string> ids) {
        return GetButtonsById(ids).Where(button => button.IsBought == false).ToList();
    }

    [Serializable]
    public class ButtonInfo {
        public Rect backgroundRect;
        public Rect nameRect;
    }
}
