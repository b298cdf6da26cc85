/*
 * Holds the Smart Assemblies dimensioning settings as a tree of bindable objects. The root keeps
 * the positioning rule, the cut-joining switches and the opening threshold. It also owns four
 * parts: the main element priorities, its visibility, split-on-equality, and the per-item
 * priorities with note placement. Scalar values go through BindableBase.SetProperty, so a binding
 * hears each change. The part properties are plain auto-properties, so replacing a whole part
 * raises no notification. Every list and part is filled with its defaults when the object is
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prism.Events;
using Prism.Mvvm;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using SolbeTix.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure.CutParser.Model;
using SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using SolbeTix.Wpf.Extensions.ObservableCollections;

namespace SolbeTix.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig
{
    /// <summary>
    /// The Smart Assemblies dimensioning settings. Its own values raise PropertyChanged; its parts
    /// raise their own.
    /// </summary>
    public class SmartAssembliesSettingsVM : BindableBase
    {
        internal IEventAggregator _eventAggregator;

        /// <summary>
        /// Starts at Default, the plain rule, rather than Taylor or No.
        /// </summary>
        private DimensionPositioningRules _positioningRule = DimensionPositioningRules.Default;
        /// <summary>
        /// The four join switches have no initializer, so they all start false.
        /// </summary>
        private bool _joinNonStandartCuts;
        private bool _joinStandartCuts;
        private bool _joinStandartAndNonStandartCuts;
        private bool _joinOpeningsInOneLine;
        /// <summary>
        /// Starts at 4. SetProperty raises PropertyChanged only when the new value differs, so
        /// assigning 4 again is silent.
        /// </summary>
        private double _cutIsOpeningIfBiggerThen = 4d;

        /// <summary>
        /// Each part is created here with its own defaults. Because these setters raise nothing, a
        /// view bound to a part keeps showing the old object after the part is swapped.
        /// </summary>
        public MainElementPrioritiesVM MainElementPriorities { get; set; } = new MainElementPrioritiesVM();
        public VisibilityVM VisibilityMainElement { get; set; } = new VisibilityVM();
        public SplitOnEqualityVM MainElementSplitOnEquality { get; set; } = new SplitOnEqualityVM();
        public DimensionPrioritiesVM DimesnionPrioritys { get; set; } = new DimensionPrioritiesVM();

        public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetProperty(ref _positioningRule, value); }
        public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetProperty(ref _joinNonStandartCuts, value); }
        public bool JoinStandartCuts { get => _joinStandartCuts; set => SetProperty(ref _joinStandartCuts, value); }
        public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetProperty(ref _joinStandartAndNonStandartCuts, value); }
        public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetProperty(ref _joinOpeningsInOneLine, value); }

        /// <summary>
        /// A cut larger than this counts as an opening.
        /// </summary>
        public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetProperty(ref _cutIsOpeningIfBiggerThen, value); }
    }

    /// <summary>
    /// Which sides of the main element are dimensioned, in priority order.
    /// </summary>
    public class MainElementPrioritiesVM
    {
        /// <summary>
        /// The default order is Front, Side, Back, with Back switched off. The list order is the
        /// priority, while Front, Side and Back below check only the switches.
        /// </summary>
        public ObservableCollectionEx<PriorityItemOnOff<DimensionElementsInViewPosition>> Priorities { get; set; } =
            new ObservableCollectionEx<PriorityItemOnOff<DimensionElementsInViewPosition>>
            {
                new PriorityItemOnOff<DimensionElementsInViewPosition>(DimensionElementsInViewPosition.Front, true),
                new PriorityItemOnOff<DimensionElementsInViewPosition>(DimensionElementsInViewPosition.Side, true),
                new PriorityItemOnOff<DimensionElementsInViewPosition>(DimensionElementsInViewPosition.Back, false)
            };

        /// <summary>
        /// Each of these three answers whether its side is switched on, whatever its place in the
        /// list.
        /// </summary>
        public bool Front()
        {
            return IsOn(DimensionElementsInViewPosition.Front);
        }

        public bool Side()
        {
            return IsOn(DimensionElementsInViewPosition.Side);
        }

        public bool Back()
        {
            return IsOn(DimensionElementsInViewPosition.Back);
        }

        private bool IsOn(DimensionElementsInViewPosition position)
        {
            // True when any entry for the position is on. A position missing from the list gives
            // false, and when the list has both an on and an off entry for a position, the on
            // entry wins.
            return Priorities.Any(x => x.Item == position && x.IsOn);
        }
    }

    /// <summary>
    /// Holds one switch, false until set, that turns on splitting dimensions on equality.
    /// </summary>
    public class SplitOnEqualityVM : BindableBase
    {
        private bool _splitDimensionsOnEquality;

        public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetProperty(ref _splitDimensionsOnEquality, value); }
    }

    /// <summary>
    /// The priority of each kind of dimensioned item, one entry per kind, and where notes go.
    /// </summary>
    public class DimensionPrioritiesVM
    {
        /// <summary>
        /// Builds one entry per enum value, all switched on, in value order, which here is
        /// declaration order: ten entries from MainElement to WDSSDimensions. A new member of
        /// DimensionableItemType joins the end of the defaults with no change here.
        /// </summary>
        public List<PriorityItemOnOff<DimensionableItemType>> Priority { get; set; } =
            Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
                .Select(x => new PriorityItemOnOff<DimensionableItemType>(x, true)).ToList();

        public NotePositioningSettingsVM NotePositioningSettings { get; set; } = new NotePositioningSettingsVM();
    }

    /// <summary>
    /// Which sides of a note get an underline, and whether dimension corners are joined.
    /// </summary>
    public class NotePositioningSettingsVM : BindableBase
    {
        /// <summary>
        /// All six switches start false. PutNoteUnderlines and the four side switches are separate
        /// values: setting one changes none of the others.
        /// </summary>
        private bool _putNoteUnderlines;
        private bool _noteUnderlineTop;
        private bool _noteUnderlineBottom;
        private bool _noteUnderlineLeft;
        private bool _noteUnderlineRight;
        private bool _joinDimensionCorners;

        public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetProperty(ref _putNoteUnderlines, value); }
        public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetProperty(ref _noteUnderlineTop, value); }
        public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetProperty(ref _noteUnderlineBottom, value); }
        public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetProperty(ref _noteUnderlineLeft, value); }
        public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetProperty(ref _noteUnderlineRight, value); }
        public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetProperty(ref _joinDimensionCorners, value); }
    }
}
