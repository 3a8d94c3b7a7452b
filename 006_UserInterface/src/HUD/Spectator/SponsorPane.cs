/*
 * Lays twelve sponsor buttons on a circle and spins them, reusing the buttons so any number of
 * items can scroll past a fixed ring. Each spin change raises Updated, and OnUpdate then
 * counter-rotates the buttons, refills the four slots in view from the item list by angle and
 * moves the green arrow to the selected button. A tap selects the tapped button's item and raises
 * ItemSelected. SetItems must run before any spin, because the refill indexes into the item list.
 */
using System;
using System.Collections.Generic;
using Ixtarex.Aspects;
using Ixtarex.Casper.Interaction;
using Ixtarex.Casper.Utility;
using Ixtarex.Engine.UI.Flash.Display;
using BridgeTypes;

namespace UserInterface.Hud.Spectator {
    public class SponsorPane : Spinner, IFastAccess {
        public SponsorItemsList content;
        public MovieClip bg;
        public MovieClip greenArrow;
        public MovieClip indicatorArrow;
        public float Distance {
            get {
                return _distance;
            }

            set {
                _distance = value;
                Refresh(false);
            }
        }
        private float _distance = 243;
        public float AngleDiff {
            get {
                return _angleDiff;
            }
            set {
                _angleDiff = value;
                Refresh(false);
            }
        }
        private float _angleDiff = 30;
        private float startAngle = 165;
        private int visibleItems = 4;
        const int numItems = 12;
        List<SponsorItemData> itemData;
        public delegate void ItemSelectedDelegate(SponsorItemButton selectedItem);
        public event ItemSelectedDelegate ItemSelected;
        int _energy;
        /// <summary>
        /// Factor for turning degrees into radians for Math.Cos and Math.Sin.
        /// </summary>
        const float radians = (float)(Math.PI / 180.0);
        /// <summary>
        /// Start spin and total change, saved by RotateTo so Rotate can step between them.
        /// </summary>
        double oldSpin;
        double spinDifference;
        public SponsorPane() {
            indicatorArrow.MouseChildren = indicatorArrow.MouseEnabled = false;
            SetPositions();
            Updated += OnUpdate;
        }

        public void SetEnergy(int value) {
            _energy = value;
            content.SetEnergy(_energy);
        }
        public void SetItems(List<SponsorItemData> data) {
            itemData = data;
            FillWithCorrectData();
            // An empty list throws here, since index 0 is read.
            SelectedData = itemData[0];
            Refresh(false);
        }
        public void RotateTo(float angle, uint time) {
            double radian = angle * Math.PI / 180.0;
            oldSpin = Spin;
            // Example: at Spin 0, RotateTo(90, t) gives spinDifference of about 1.5708 radians.
            spinDifference = radian - oldSpin;
            // Rotate is the callback the timer calls as its progress advances.
            ProgressTimer.Start(time, null, Rotate, content, angle);
        }
        public void SetPositions() {
            for (int i = 0; i < numItems; i++) {
                var item = new SponsorItemButton();
                content.AddItem(item);
            }
            Refresh(false);
        }
        public override void Refresh(bool animated = false) {
            if (content.NumItems > 0) {

                float angle = 0;
                for (int i = 0; i < content.NumItems; i++) {
                    // Button i sits at angle i * AngleDiff on a circle of radius Distance. With
                    // the defaults, twelve buttons at 30 degrees fill 360, and button 3 lands near
                    // (0, 243).
                    content.ItemAt(i).X = (float)(Distance * Math.Cos(angle * radians));
                    content.ItemAt(i).Y = (float)(Distance * Math.Sin(angle * radians));
                    angle += AngleDiff;
                }
            }
            base.Refresh(animated);
        }
        SponsorItemButton _selectedButton;
        SponsorItemData _selectedData;
        public SponsorItemData SelectedData {
            get {
                return _selectedData;
            }
            set {
                if (_selectedButton != null) _selectedButton.Selected = false;
                _selectedData = value;
                var itemAngleStart = (spinValue * 180 / Math.PI);

                for (int i = 0; i < visibleItems; i++) {
                    // The spin is converted to degrees, then shifted by startAngle and counted in
                    // AngleDiff steps. Example: 225 degrees gives floor((225 - 165) / 30) = 2, so
                    // slot i maps to i - 2.
                    int mod = i - (int)Math.Floor((itemAngleStart - startAngle) / AngleDiff);
                    int index = mod % content.NumItems;

                    // C# % keeps the sign, so a negative slot is wrapped. For example, -2 becomes
                    // 10 with twelve buttons.
                    if (index < 0) index += content.NumItems;
                    // Only the four visible slots are searched, matched by id. If none matches,
                    // _selectedButton still holds the old button, now deselected.
                    if (content.ItemAt(index).Data.id == _selectedData.id) {
                        _selectedButton = content.ItemAt(index);
                        _selectedButton.Selected = true;
                        break;
                    }
                }
                SetGreenArrowPosition();
            }
        }


        protected override void OnAddedToStage(object sender, EventArgs e) {
            base.OnAddedToStage(sender, e);
            // Tap handling is attached here and detached on removal, so taps are handled only
            // while on stage.
            AddChild(indicatorArrow);
            TouchTap += OnTap;
        }
        protected override void OnRemovedFromStage(object sender, EventArgs e) {
            base.OnRemovedFromStage(sender, e);
            TouchTap -= OnTap;
        }
        void Rotate(ProgressTimer timer, object param) {
            // Linear step: progress 0 gives the start spin, and progress 1 gives start plus
            // difference.
            Spin = timer.Progress * spinDifference + oldSpin;
        }
        void OnUpdate(Spinner spinner) {
            content.RotateToTop(content.RotationZ);
            FillWithCorrectData();
            SetGreenArrowPosition();
        }
        void FillWithCorrectData() {
            var itemAngleStart = (spinValue * 180 / Math.PI);
            for (int i = 0; i < visibleItems; i++) {
                int mod = i - (int)Math.Floor((itemAngleStart - startAngle) / AngleDiff);
                int index = mod % content.NumItems;
                if (index < 0) index += content.NumItems;
                // Item data wraps by its own count, so it cycles around the ring. With five items,
                // slot value 7 shows item 2.
                int _index = mod % itemData.Count;
                if (_index < 0) _index += itemData.Count;
                content.ItemAt(index).SetData(itemData[_index]);
                content.ItemAt(index).SetEnergy(_energy);
            }
            // Reassigning reapplies the highlight to whichever visible button now holds the
            // selected item.
            SelectedData = _selectedData;
        }
        void SetGreenArrowPosition() {
            int index = content.Items.IndexOf(_selectedButton);
            // The arrow points at the selected slot's angle plus the ring's rotation, plus 90.
            // Slot 2 at rotation 0 gives 150. A button not in the list yields index -1.
            greenArrow.RotationZ = 90 + content.RotationZ + index * AngleDiff;
        }
        void OnTap(object sender, TouchEventArgs e) {
            if (e.Target is SponsorItemButton) {
                var button = (SponsorItemButton)e.Target;
                SelectedData = button.Data;
                if (ItemSelected != null) {
                    ItemSelected(_selectedButton);
                }
            }
            // Propagation stops on every tap, including taps that miss a button.
            e.StopPropaggation();
        }
    }
}
