/*
 * One product row of the shop list. SetData fills the price, id, title, description and icon, and
 * picks the chapter or resource icon by category. SetDisabled and SetAlreadyBuyed mark rows that
 * can't be bought, and both block selection. A click or a direct SelectItem call reports the row
 * to the owning PopupShop, which removes the previous highlight, and then highlights this row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PopupShopProductItem : CCMonoBehaviour
{
    public PopupShop shop;

    public UISprite background;
    public UISprite icon;
    public UISprite iconResources;
    public UISprite titlebackground;
    public UILabel descriptionLabel;
    public UILabel title;
    public GameObject check;

    private Config.InAppPurchases.productCategorys category = 0;
    private bool isDisabled = false;
    private bool isAlreadyBuyed = false;

    /// <summary>
    /// The price is kept as the store's text and shown unchanged in the shop's price label.
    /// </summary>
    private string price = "0";
    private string uuid = string.Empty;

    public void SetData(Dictionary<string, string> data, Config.InAppPurchases.productCategorys category)
    {
        cachedGameObject.SetActive(true);

        price = data["price"];
        uuid = data["uuid"];
        title.text = data["title"];
        descriptionLabel.text = data["description"];
        string[] uuidSplitted = uuid.Split(char.Parse("."));


        if (category == Config.InAppPurchases.productCategorys.Chapter)
        {
            // The icon sprite comes from the lowercased part of the id after the last dot, e.g.
            // x.y.Pack gives PopupShopIcon_pack. Its size is the atlas size times the resolution
            // scale.
            icon.spriteName = "PopupShopIcon_" + uuidSplitted[uuidSplitted.Length - 1].ToLower();
            icon.width = (int)(icon.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
            icon.height = (int)(icon.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
            iconResources.gameObject.SetActive(false);
        }
        else
        {
            iconResources.spriteName = "PopupShopIcon_" + uuidSplitted[uuidSplitted.Length - 1].ToLower();
            iconResources.width = (int)(iconResources.GetAtlasSprite().width * AppManager.Instance.GetResolutionScale());
            iconResources.height = (int)(iconResources.GetAtlasSprite().height * AppManager.Instance.GetResolutionScale());
            icon.gameObject.SetActive(false);
        }

        this.category = category;
    }

    public void SetDisabled(bool status)
    {
        isDisabled = status;
        // Only true changes the tint, to grey; false leaves the colors as they are.
        if (status)
        {
            background.color = UnityEngine.Color.gray;
            icon.color = UnityEngine.Color.gray;
            titlebackground.color = UnityEngine.Color.gray;
        }
    }

    public void SetAlreadyBuyed(bool status)
    {
        isAlreadyBuyed = status;
        if (status)
        {
            check.SetActive(true);
        }
    }

    public void SetActive(bool status)
    {
        if (status)
        {
            titlebackground.color = UnityEngine.Color.yellow;
        }
        else
        {
            titlebackground.color = UnityEngine.Color.white;
        }
    }

    public void OnClick()
    {
        if (!isDisabled && !isAlreadyBuyed)
        {
            SelectItem();
            MasterAudio.FireCustomEvent("CharacterClick");  
        }
        else
        {
            // Disabled or bought rows play a decline sound instead.
            MasterAudio.FireCustomEvent("Decline");  
        }
    }

    public void SelectItem()
    {
        // Same guard as OnClick, because the shop also calls this directly on newly created rows.
        if (!isDisabled && !isAlreadyBuyed)
        {
            shop.SelectItem(uuid, price, category, this);
            SetActive(true);
        }
    }
}
