/*
 * Copies the properties of a MessageRow onto the controls of one chat-row template and keeps them
 * in step as a list reuses the row. Connect receives each named control by id and stores it in a
 * field. ProcessBindings, DataContextChangedHandler or Update then set the data root and call
 * Update_, which hands each property to its own Update_ method and from there to one or more
 * controls through XamlBindingSetters. A phase bitmask decides which groups of properties are
 * written on each pass. Listener bookkeeping lives in a nested tracker that holds this object only
 * weakly, and a second, smaller binding class writes a brush and a name onto a Button.
 */
using System;
using System.Collections.Generic;
using BrimeVex.Windows.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace BrimeVex.Windows.Views;

public sealed partial class ChatsPage
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    private partial class ChatsPage_obj72_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IChatsPage_Bindings
    {
            /// <summary>
            /// The MessageRow that Update reads from. Only SetDataRoot assigns it, and it is left
            /// unchanged when SetDataRoot gets null, so a null data context keeps the previous row
            /// in place.
            /// </summary>
            MessageRow dataRoot;
        
            /// <summary>
            /// Set once a full pass or a phase-0 pass has run. Initialize skips its Update while
            /// this is set, and StopTracking clears it so that the next Initialize refreshes
            /// everything.
            /// </summary>
            bool initialized = false;
        
            /// <summary>
            /// int.MinValue, which is bit 31 alone. Update passes it so that every phase test below
            /// matches, because both masks used in the update methods include bit 31.
            /// </summary>
            const int NOT_PHASED = (int)-2147483648;
        
            /// <summary>
            /// Bit 30. Of the two masks used below, only -1073741823 contains it. A pass carrying
            /// just this flag therefore refreshes only the first and third groups in Update_ (row
            /// margin, visibility, flash, badge, notice and call values), not the second group.
            /// </summary>
            const int DATA_CHANGED = (int)(1 << 30);
        
            // Fields for each control that has compiled bindings
            bool removedDataContextHandler = false;
            /// <summary>
            /// The root Grid is held through a WeakReference so that this object cannot keep it
            /// alive. Every use reads Target again and skips the write when the Grid is gone. All
            /// other controls are held strongly.
            /// </summary>
            private global::System.WeakReference obj72;
            private global::Microsoft.UI.Xaml.Controls.Border obj73;
            private global::Microsoft.UI.Xaml.Controls.Border obj74;
            private global::Microsoft.UI.Xaml.Controls.Border obj75;
            private global::Microsoft.UI.Xaml.Controls.Border obj76;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj77;
            private global::BrimeVex.Windows.Views.BubbleParts obj78;
            private global::BrimeVex.Windows.Views.ExtraParts obj79;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj80;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj81;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj82;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj85;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj86;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj87;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj88;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj89;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj90;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj91;
            private global::BrimeVex.Windows.Views.BubbleParts obj92;
            private global::BrimeVex.Windows.Views.ExtraParts obj93;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj94;
            private global::Microsoft.UI.Xaml.Controls.StackPanel obj95;
            private global::Microsoft.UI.Xaml.Controls.ItemsControl obj96;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj99;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj100;
            private global::Microsoft.UI.Xaml.Controls.Grid obj101;
            private global::Microsoft.UI.Xaml.Controls.Button obj102;
            private global::Microsoft.UI.Xaml.Controls.Button obj103;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj104;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj105;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj106;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj107;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj108;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj109;
            private global::Microsoft.UI.Xaml.Controls.TextBlock obj110;
            /// <summary>
            /// Created in the constructor and never replaced. SetDataRoot, Recycle and StopTracking
            /// all go through its ReleaseAllListeners.
            /// </summary>
            private ChatsPage_obj72_BindingsTracking bindingsTracking;

            public ChatsPage_obj72_Bindings()
            {
                // The tracker stores this object only weakly, so the tracker alone cannot keep the
                // binding object alive.
                this.bindingsTracking = new ChatsPage_obj72_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                // Maps the template's connection ids to fields. Each cast throws
                // InvalidCastException if the element with that id has a different type, and ids
                // with no case fall to default and are ignored.
                switch(connectionId)
                {
                    case (72):
                        // Only id 72 is wrapped in a WeakReference; every later access to it must
                        // go through Target and a null check.
                        this.obj72 = new global::System.WeakReference((global::Microsoft.UI.Xaml.Controls.Grid)(target));
                        break;
                    case (73):
                        this.obj73 = (global::Microsoft.UI.Xaml.Controls.Border)(target);
                        break;
                    case (74):
                        this.obj74 = (global::Microsoft.UI.Xaml.Controls.Border)(target);
                        break;
                    case (75):
                        this.obj75 = (global::Microsoft.UI.Xaml.Controls.Border)(target);
                        break;
                    case (76):
                        this.obj76 = (global::Microsoft.UI.Xaml.Controls.Border)(target);
                        break;
                    case (77):
                        this.obj77 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                        break;
                    case (78):
                        this.obj78 = (global::BrimeVex.Windows.Views.BubbleParts)(target);
                        break;
                    case (79):
                        this.obj79 = (global::BrimeVex.Windows.Views.ExtraParts)(target);
                        break;
                    case (80):
                        this.obj80 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (81):
                        this.obj81 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                        break;
                    case (82):
                        this.obj82 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)(target);
                        break;
                    case (85):
                        this.obj85 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (86):
                        this.obj86 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (87):
                        this.obj87 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (88):
                        this.obj88 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (89):
                        this.obj89 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (90):
                        this.obj90 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                        break;
                    case (91):
                        this.obj91 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                        break;
                    case (92):
                        this.obj92 = (global::BrimeVex.Windows.Views.BubbleParts)(target);
                        break;
                    case (93):
                        this.obj93 = (global::BrimeVex.Windows.Views.ExtraParts)(target);
                        break;
                    case (94):
                        this.obj94 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (95):
                        this.obj95 = (global::Microsoft.UI.Xaml.Controls.StackPanel)(target);
                        break;
                    case (96):
                        this.obj96 = (global::Microsoft.UI.Xaml.Controls.ItemsControl)(target);
                        break;
                    case (99):
                        this.obj99 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (100):
                        this.obj100 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (101):
                        this.obj101 = (global::Microsoft.UI.Xaml.Controls.Grid)(target);
                        break;
                    case (102):
                        this.obj102 = (global::Microsoft.UI.Xaml.Controls.Button)(target);
                        break;
                    case (103):
                        this.obj103 = (global::Microsoft.UI.Xaml.Controls.Button)(target);
                        break;
                    case (104):
                        this.obj104 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (105):
                        this.obj105 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (106):
                        this.obj106 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (107):
                        this.obj107 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (108):
                        this.obj108 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (109):
                        this.obj109 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    case (110):
                        this.obj110 = (global::Microsoft.UI.Xaml.Controls.TextBlock)(target);
                        break;
                    default:
                        break;
                }
            }
        
            // IComponentConnector
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Microsoft.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                // No element in this template needs its own binding connector, so every id gets
                // null.
                global::Microsoft.UI.Xaml.Markup.IComponentConnector returnValue = null;
                return returnValue;
            }
            
            public void DataContextChangedHandler(global::Microsoft.UI.Xaml.FrameworkElement sender, global::Microsoft.UI.Xaml.DataContextChangedEventArgs args)
            {
                // SetDataRoot returns false for a null value, so clearing the data context leaves
                // the controls showing the previous row. Any non-null value triggers a full
                // NOT_PHASED refresh. A value that is not a MessageRow still returns true but
                // makes dataRoot null. Update then writes null to the Row and Tag targets and
                // skips all property groups.
                if(SetDataRoot(args.NewValue)) {
                    this.Update();
                }
            }
            
            public int ProcessBindings(global::Microsoft.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                // -1 tells the list that no further phase is requested for this container.
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                // Resetting only drops property-change listeners. The control fields and dataRoot
                // are kept for the next item.
                Recycle();
            }

            // IDataTemplateComponent

            public void ProcessBindings(global::System.Object item, int itemIndex, int phase, out int nextPhase)
            {
                // Every call reports -1, so the list never schedules a later phase for this
                // template.
                nextPhase = -1;
                
                // Phase 0 is the first pass for a newly assigned item. It sets the data root and
                // marks the object initialized, so a later Initialize does not run a second full
                // Update.
                if (phase == (int)(0))
                {
                    nextPhase = -1;
                    SetDataRoot(item);
                    // The flag makes the detach happen at most once per binding object. From then
                    // on, items reach the row through ProcessBindings rather than through
                    // DataContextChanged.
                    if (!removedDataContextHandler)
                    {
                        removedDataContextHandler = true;
                        // If the Grid has already been collected, the handler is not removed, but
                        // the flag is still set and no retry happens.
                        var element = this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid;
                        if (element != null)
                        {
                            element.DataContextChanged -= DataContextChangedHandler;
                        }
                    }
                    
                    this.initialized = true;
                }
                // Phase p becomes the bit 1 << p. Phase 0 gives 1, which both masks contain, so
                // every group is written. Phase 1 gives 2, which neither mask contains, so only
                // the listener update runs. The item is cast again here rather than read from
                // dataRoot, so an item that is not a MessageRow yields null.
                Update_(item as global::BrimeVex.Windows.Models.MessageRow, 1 << (int)phase);
            }

            public void Recycle()
            {
                // Performs the same release as SetDataRoot and StopTracking, but leaves
                // initialized untouched.
                bindingsTracking.ReleaseAllListeners();
            }

            // IChatsPage_Bindings

            public void Initialize()
            {
                // Skips the refresh when a phase-0 pass or an earlier Update has already filled
                // the controls.
                if (!this.initialized)
                {
                    Update();
                }
            }
            
            public void Update()
            {
                // NOT_PHASED sets bit 31, and both masks contain bit 31, so every group in Update_
                // runs for the current dataRoot, including the null-row case.
                this.Update_(this.dataRoot, NOT_PHASED);
                this.initialized = true;
            }

            public void StopTracking()
            {
                // Clearing initialized after releasing the listeners means the next Initialize
                // call performs a full Update again.
                this.bindingsTracking.ReleaseAllListeners();
                this.initialized = false;
            }
            
            public void DisconnectUnloadedObject(int connectionId)
            {
                // This template has no elements that are loaded on demand, so every call throws,
                // whatever the id.
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                // Listeners for the old row are released before the null check. Even a rejected
                // null value therefore leaves the old row untracked.
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // The as-cast turns any value that is not a MessageRow into null while still
                    // reporting success.
                    this.dataRoot = newDataRoot as global::BrimeVex.Windows.Models.MessageRow;
                    return true;
                }
                return false;
            }
            
            
            // Update methods for each path node used in binding steps.
            private void Update_(global::BrimeVex.Windows.Models.MessageRow obj, int phase)
            {
                // Runs before the null check, so that passing null detaches the listeners of the
                // previous row.
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    // -1073741823 is 0xC0000001: NOT_PHASED, DATA_CHANGED and the phase-0 bit.
                    // This row-level group therefore also runs on data-change passes.
                    if((phase & ((int)(-1073741823))) != 0)
                    {
                        Update_RowMargin(obj.RowMargin, phase);
                        Update_RowVisible(obj.RowVisible, phase);
                        Update_FlashBrush(obj.FlashBrush, phase);
                    }
                    // -2147483647 is 0x80000001: NOT_PHASED and the phase-0 bit only, without
                    // DATA_CHANGED. For example, a pass with phase 1 << 30 matches this group's
                    // neighbours at the first and third tests but not this block.
                    if((phase & ((int)(-2147483647))) != 0)
                    {
                        Update_DayVisible(obj.DayVisible, phase);
                        Update_NoticeVisible(obj.NoticeVisible, phase);
                        Update_OtherVisible(obj.OtherVisible, phase);
                        Update_OwnVisible(obj.OwnVisible, phase);
                        Update_ForwardedVisible(obj.ForwardedVisible, phase);
                        Update_ExtraVisible(obj.ExtraVisible, phase);
                        Update_PlainTextVisible(obj.PlainTextVisible, phase);
                        Update_Text(obj.Text, phase);
                        Update_TextSizeNow(obj.TextSizeNow, phase);
                        Update_ContactVisible(obj.ContactVisible, phase);
                        Update_Reactions(obj.Reactions, phase);
                        Update_ReactionsVisible(obj.ReactionsVisible, phase);
                        Update_ReactionAlign(obj.ReactionAlign, phase);
                        Update_EditedVisible(obj.EditedVisible, phase);
                        Update_Time(obj.Time, phase);
                        Update_Status(obj.Status, phase);
                        Update_ContactName(obj.ContactName, phase);
                        Update_ContactDetail(obj.ContactDetail, phase);
                        Update_SenderVisible(obj.SenderVisible, phase);
                        Update_TextStyle(obj.TextStyle, phase);
                        Update_ContactActionsVisible(obj.ContactActionsVisible, phase);
                        Update_Sender(obj.Sender, phase);
                    }
                    // Uses the same mask as the first group, so the badge, notice and call values
                    // are refreshed alongside the row-level ones on data-change passes.
                    if((phase & ((int)(-1073741823))) != 0)
                    {
                        Update_BadgeVisible(obj.BadgeVisible, phase);
                        Update_Badge(obj.Badge, phase);
                        Update_PlainNoticeVisible(obj.PlainNoticeVisible, phase);
                        Update_CallVisible(obj.CallVisible, phase);
                        Update_CallText(obj.CallText, phase);
                        Update_CallBrush(obj.CallBrush, phase);
                    }
                }
                // Sits outside the null check, so a null row still clears the Row property of the
                // four part controls and the Tag of both buttons. The mask is the same as that of
                // the second group.
                if((phase & ((int)(-2147483647))) != 0)
                {
                    // Both BubbleParts and both ExtraParts receive the whole MessageRow rather
                    // than a single property of it.
                    XamlBindingSetters.Set_BrimeVex_Windows_Views_BubbleParts_Row(this.obj78, obj, null);
                    XamlBindingSetters.Set_BrimeVex_Windows_Views_ExtraParts_Row(this.obj79, obj, null);
                    XamlBindingSetters.Set_BrimeVex_Windows_Views_BubbleParts_Row(this.obj92, obj, null);
                    XamlBindingSetters.Set_BrimeVex_Windows_Views_ExtraParts_Row(this.obj93, obj, null);
                    // Both buttons carry the row in Tag, the same object that the part controls
                    // receive.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj102, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Tag(this.obj103, obj, null);
                }
            }
            /// <summary>
            /// Each per-property method repeats its group's mask, so it filters itself even when
            /// called on its own with a phase.
            /// </summary>
            private void Update_RowMargin(global::Microsoft.UI.Xaml.Thickness obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    // Checked again inside each method because the Grid may have been collected
                    // since Connect.
                    if (this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_Margin(this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid, obj);
                    }
                }
            }
            private void Update_RowVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid, obj);
                    }
                }
            }
            private void Update_FlashBrush(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    if (this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Panel_Background(this.obj72.Target as global::Microsoft.UI.Xaml.Controls.Grid, obj, null);
                    }
                }
            }
            private void Update_DayVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj73, obj);
                }
            }
            private void Update_NoticeVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj74, obj);
                }
            }
            private void Update_OtherVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj75, obj);
                }
            }
            private void Update_OwnVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj76, obj);
                }
            }
            private void Update_ForwardedVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    // One value drives two panels. Most methods below also write one value to a
                    // pair of controls, which keeps the two matching sets in the template alike.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj77, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj91, obj);
                }
            }
            private void Update_ExtraVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj79, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj93, obj);
                }
            }
            private void Update_PlainTextVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj80, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj94, obj);
                }
            }
            private void Update_Text(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj80, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj94, obj, null);
                    // Text feeds four TextBlocks. obj80 and obj94 also take their size from
                    // TextSizeNow, while obj108 and obj110 are given only the text.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj108, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj110, obj, null);
                }
            }
            private void Update_TextSizeNow(double obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_FontSize(this.obj80, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_FontSize(this.obj94, obj);
                }
            }
            private void Update_ContactVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj81, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj95, obj);
                }
            }
            private void Update_Reactions(global::System.Collections.Generic.IReadOnlyList<global::BrimeVex.Windows.Models.ReactionChip> obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    // The same list instance is handed to both ItemsControls, and a null list
                    // reaches both as null.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj82, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj96, obj, null);
                }
            }
            private void Update_ReactionsVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    // obj82 and obj96 also get ItemsSource and HorizontalAlignment in this group,
                    // from Reactions and ReactionAlign.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj82, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj96, obj);
                }
            }
            private void Update_ReactionAlign(global::Microsoft.UI.Xaml.HorizontalAlignment obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_HorizontalAlignment(this.obj82, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_FrameworkElement_HorizontalAlignment(this.obj96, obj);
                }
            }
            private void Update_EditedVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj85, obj);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj99, obj);
                }
            }
            private void Update_Time(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj86, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj100, obj, null);
                }
            }
            private void Update_Status(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    // Status writes only obj87, which has no twin in the second set.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj87, obj, null);
                }
            }
            private void Update_ContactName(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj88, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj104, obj, null);
                }
            }
            private void Update_ContactDetail(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj89, obj, null);
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj105, obj, null);
                }
            }
            private void Update_SenderVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj90, obj);
                }
            }
            private void Update_TextStyle(global::Windows.UI.Text.FontStyle obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    // FontStyle reaches only obj94, even though obj80 shares its Text and
                    // FontSize.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_FontStyle(this.obj94, obj);
                }
            }
            private void Update_ContactActionsVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj101, obj);
                }
            }
            private void Update_Sender(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj106, obj, null);
                }
            }
            private void Update_BadgeVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    // obj107 gets both Visibility and Text, from BadgeVisible and Badge, and both
                    // follow the mask that includes DATA_CHANGED.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj107, obj);
                }
            }
            private void Update_Badge(string obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj107, obj, null);
                }
            }
            private void Update_PlainNoticeVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj108, obj);
                }
            }
            private void Update_CallVisible(global::Microsoft.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    // obj109 takes visibility, text and foreground from three call properties, all
                    // in the same group.
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_UIElement_Visibility(this.obj109, obj);
                }
            }
            private void Update_CallText(string obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Text(this.obj109, obj, null);
                }
            }
            private void Update_CallBrush(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if ((phase & (-1073741823)) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_TextBlock_Foreground(this.obj109, obj, null);
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class ChatsPage_obj72_BindingsTracking
            {
                /// <summary>
                /// Weak, so the tracker cannot keep the binding object alive. It is set to null
                /// once the target has been found collected.
                /// </summary>
                global::System.WeakReference<ChatsPage_obj72_Bindings> weakRefToBindingObj;
                public ChatsPage_obj72_BindingsTracking(ChatsPage_obj72_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<ChatsPage_obj72_Bindings>(obj);
                }
                /// <summary>
                /// Returns null once the binding object is gone. The first such call also drops the
                /// reference and releases all listeners, and later calls return null at once.
                /// </summary>
                public ChatsPage_obj72_Bindings TryGetBindingObject()
                {
                    ChatsPage_obj72_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                public void ReleaseAllListeners()
                {
                    // Passing null to UpdateChildListeners_ is the same call that Update_ makes
                    // for a null row, so releasing is the same as tracking nothing.
                    UpdateChildListeners_(null);
                }
            }
        }
    private partial class ChatsPage_obj98_Bindings : global::Microsoft.UI.Xaml.IDataTemplateExtension, global::Microsoft.UI.Xaml.Markup.IDataTemplateComponent, global::Microsoft.UI.Xaml.Markup.IComponentConnector, IChatsPage_Bindings
    {
            /// <summary>
            /// The button's outline follows the same mask as the second group in the row bindings:
            /// full updates and phase 0, but not passes that carry only DATA_CHANGED.
            /// </summary>
            private void Update_Outline(global::Microsoft.UI.Xaml.Media.Brush obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj98.Target as global::Microsoft.UI.Xaml.Controls.Button != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_Control_BorderBrush(this.obj98.Target as global::Microsoft.UI.Xaml.Controls.Button, obj, null);
                    }
                }
            }
            /// <summary>
            /// One string sets both the tooltip and the automation name, so the hover text and the
            /// accessible name always match. Each write checks the weak target on its own and is
            /// skipped if the Button is gone.
            /// </summary>
            private void Update_Who(string obj, int phase)
            {
                if ((phase & (-2147483647)) != 0)
                {
                    if (this.obj98.Target as global::Microsoft.UI.Xaml.Controls.Button != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_ToolTipService_ToolTip(this.obj98.Target as global::Microsoft.UI.Xaml.Controls.Button, obj, null);
                    }
                    if (this.obj98.Target as global::Microsoft.UI.Xaml.Controls.Button != null)
                    {
                        XamlBindingSetters.Set_Microsoft_UI_Xaml_Automation_AutomationProperties_Name(this.obj98.Target as global::Microsoft.UI.Xaml.Controls.Button, obj, null);
                    }
                }
            }
        }
}
