/*
 * Shows wallet accounts as rows, each with a fixed round image, a name, the account address and an
 * amount. mArr and listPrice are parallel lists read at the same position, and mArr alone sets
 * ItemCount. Taps forward the row's layout position through OnClick to ItemClick subscribers.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SylaDor.actJava.entity;
using SylaDor.actJava.foxbase;
using SylaDor.actJava.utils;
using SylaDor.WCF.User;
using static Android.Support.V7.Widget.RecyclerView;

namespace SylaDor.actJava.adapter
{
    public class WalletManagerAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        private List<AccountModel> mArr;
        /// <summary>
        /// Indexed by the same position as mArr. If it is shorter, binding throws
        /// ArgumentOutOfRangeException at the first missing index.
        /// </summary>
        private List<string> listPrice;
        private Android.Content.Context context;
        public event EventHandler<int> ItemClick;

        public WalletManagerAdapter(Android.Content.Context ct, List<AccountModel> mList, List<string> price)
        {
            mArr = mList;
            listPrice = price;
            context = ct;
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.fox_manager_wallet_Item_Layout, parent, false);

            return new WalletManagerHolder(itemView, OnClick);
        }
        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            // The as cast yields null for any other holder type. Only WalletManagerHolder is
            // created here.
            var item = holder as WalletManagerHolder;
            // Glide loads the same drawable resource with a circle-crop transform into the image
            // on every bind.
            Com.Bumptech.Glide.Glide.With(context).Load(Resource.Drawable.mine_wallet_pic).Apply(Com.Bumptech.Glide.Request.RequestOptions.CircleCropTransform()).Into(item.image);
            // Every row shows the same name, read from the key formed by the user's phone string
            // followed by "wallet_name", so phone "123" reads the key "123wallet_name".
            item.walletName.Text = PCH.getXmlStr(context, PCH.getUserPhone(context) + "wallet_name");
            // A null address or amount shows as empty text, which also clears stale text on a
            // recycled holder.
            item.walletAddress.Text = mArr[position].address ?? "";
            item.walletAmount.Text = listPrice[position] ?? "";
        }

        public override int ItemCount
        {
            get { return mArr.Count; }
        }

        /// <summary>
        /// Raises ItemClick only when something has subscribed.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
                ItemClick(this, position);
        }
    }
    public class WalletManagerHolder : Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        public ImageView image { get; private set; }
        public TextView walletName { get; private set; }
        public TextView walletAddress { get; private set; }
        public TextView walletAmount { get; private set; }

        public WalletManagerHolder(View itemView, Action<int> listener) : base(itemView)
        {
            image = itemView.FindViewById<ImageView>(Resource.Id.wallet_pic);
            walletName = itemView.FindViewById<TextView>(Resource.Id.wallet_name);
            walletAddress = itemView.FindViewById<TextView>(Resource.Id.wallet_address);
            walletAmount = itemView.FindViewById<TextView>(Resource.Id.wallet_amount);
            // LayoutPosition is read at tap time, so the reported index follows the row's current
            // place in the list.
            itemView.Click += (sender, e) => listener(base.LayoutPosition);
        }
    }


}
