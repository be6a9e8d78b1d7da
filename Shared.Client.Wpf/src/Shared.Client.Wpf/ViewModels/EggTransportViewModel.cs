/*
 * Builds and saves a transport document that moves handling units holding the product type coded
 * "rawegg" from an origin location inside the terminal's building to a destination location
 * outside it. The constructor resolves its services from the service locator, registers
 * entity-change handlers, sets up the grouped and sorted views and a one-second clock, then starts
 * InitializeAsync. InitializeAsync loads the lookup records, the terminal and the lists, then
 * picks default selections. The user moves units between an available list and a selected list
 * with commands, double-clicks or scanned text. Save validates the choices, turns each selected
 * unit's available stock into document lines, saves and syncs the document, prints it, then clears
 * the selection.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Threading;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Common;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Util;
using Shared.Wpf.Interfaces;
using Shared.DI.Infrastructure;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Client.Wpf.ViewModels;

public partial class EggTransportViewModel : ObservableObject, ITextInputHandler
{
    /// <summary>
    /// Used only in the constructor, to register the handlers that reload lists when entities
    /// change elsewhere.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;
    private readonly IDocumentSynchronizer _documentSynchronizer;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly SessionManager _sessionManager;

    private readonly IUserService _userService;
    private readonly IDocumentLineService _documentLineService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentService _documentService;
    private readonly IDriverService _driverService;
    private readonly IEmployeeService _employeeService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ILogger<EggTransportViewModel> _logger;
    private readonly ILotService _lotService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IVehicleService _vehicleService;
    private readonly IReportFileService _reportFileService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Runs after the lines are built, as a second check on the assembled document in
    /// ValidateDocument.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();
    /// <summary>
    /// Ticks every second and writes the current time into SelectedDateTime, which Save stores as
    /// the dispatch date.
    /// </summary>
    private readonly DispatcherTimer _timer;
    private string _buffer = string.Empty;

    /// <summary>
    /// Set by RefreshTerminal. Supplies the print options per document type and the series and
    /// location ids loaded next.
    /// </summary>
    private TerminalModel _terminal;
    /// <summary>
    /// Series loaded from the terminal's series id and assigned to every document Save creates.
    /// </summary>
    private Series _terminalSeries;
    /// <summary>
    /// Terminal's location, replaced by its parent when it has one. RefreshOriginLocations lists
    /// only children of this location, so it must be loaded before origins are queried.
    /// </summary>
    private Location _terminalBuilding;
    /// <summary>
    /// Document type with code "GT", found in InitializeAsync. Used for new documents and for
    /// looking up print options.
    /// </summary>
    private DocumentType _gtDocumentType;
    private List<DocumentStatus> _documentStatuses = new();
    private User _user;
    /// <summary>
    /// Status with code "in_transit", given to every document Save creates.
    /// </summary>
    private DocumentStatus _inTransitDocumentStatus;
    /// <summary>
    /// Product type with code "rawegg". RefreshAvailableHandlingUnits passes its id, so that
    /// refresh needs InitializeAsync to have set it first.
    /// </summary>
    private ProductType _rawEggProductType;

    #region Observables

    /// <summary>
    /// Overwritten every second by the timer, so whatever the user enters is replaced on the next
    /// tick.
    /// </summary>
    [ObservableProperty]
    public partial DateTime? SelectedDateTime { get; set; } = DateTime.Now;

    [ObservableProperty]
    public partial ObservableCollection<Employee> Employees { get; set; } = [];

    /// <summary>
    /// A change to a different id clears the selected units and reloads the available units and the
    /// destinations; see OnSelectedOriginLocationChanged.
    /// </summary>
    [ObservableProperty]
    public partial Location? SelectedOriginLocation { get; set; }

    [ObservableProperty]
    public partial Location? SelectedDestinationLocation { get; set; }

    /// <summary>
    /// Setting a driver that has a vehicle id also selects that vehicle when it is in Vehicles.
    /// </summary>
    [ObservableProperty]
    public partial Driver? SelectedDriver { get; set; }

    [ObservableProperty]
    public partial Vehicle? SelectedVehicle { get; set; }

    /// <summary>
    /// Set once in the constructor to today; Save reads SelectedDateTime, not this.
    /// </summary>
    [ObservableProperty]
    public partial DateTime? SelectedDate { get; set; }

    [ObservableProperty]
    public partial TimeSpan? SelectedTime { get; set; }

    /// <summary>
    /// Setting an employee also selects the driver linked to that employee, which in turn may
    /// select a vehicle.
    /// </summary>
    [ObservableProperty]
    public partial Employee? SelectedEmployee { get; set; }

    #endregion

    #region Grids Source

    /// <summary>
    /// Filled by RefreshOriginLocations with stocked children of the terminal building.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<Location> OriginLocations { get; set; } = [];

    /// <summary>
    /// Groups origins by Parent.Name. This works only because the location queries request the
    /// Parent include.
    /// </summary>
    [ObservableProperty]
    public partial CollectionViewSource OriginLocationsView { get; set; }

    /// <summary>
    /// Filled by RefreshDestinationLocations with stocked locations that can receive eggs and are
    /// not in the origin's building.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<Location> DestinationLocations { get; set; } = [];

    [ObservableProperty]
    public partial CollectionViewSource DestinationLocationsView { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<Driver> Drivers { get; set; } = [];
    
    [ObservableProperty]
    public partial ObservableCollection<Vehicle> Vehicles { get; set; } = [];

    /// <summary>
    /// Units found in the origin location for the product type. Move commands transfer the same
    /// instances to SelectedHandlingUnits and back.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<HandlingUnit> AvailableHandlingUnits { get; set; } = [];

    /// <summary>
    /// Default view of AvailableHandlingUnits, sorted newest first by CreatedAt. Any other binding
    /// to that collection through its default view shares this sort.
    /// </summary>
    public ICollectionView AvailableHandlingUnitsView { get; }

    /// <summary>
    /// Current row in the available grid. A change re-queries SelectCurrentCommand.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SelectCurrentCommand))]
    public partial HandlingUnit? SelectedAvailableHandlingUnit { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<HandlingUnit> SelectedHandlingUnits { get; set; } = [];

    /// <summary>
    /// Current row in the selected grid. A change re-queries UnselectCurrentCommand.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(UnselectCurrentCommand))]
    public partial HandlingUnit? SelectedSelectedHandlingUnit { get; set; }

    #endregion

    #region Command Helpers

    /// <summary>
    /// Move all
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSelectAll))]
    public void SelectAll()
    {
        // Always takes the first item and removes it rather than using foreach, because removing
        // from a collection while enumerating it would throw.
        while (AvailableHandlingUnits.FirstOrDefault() is { } line)
        {
            SelectedHandlingUnits.Add(line);
            AvailableHandlingUnits.Remove(line);
        }
    }

    /// <summary>
    /// Re-queried by the CollectionChanged handler wired in the constructor, so the command
    /// disables once the list empties.
    /// </summary>
    public bool CanSelectAll()
    {
        return AvailableHandlingUnits.Count > 0;
    }

    /// <summary>
    /// Remove all
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanUnselectAll))]
    public void UnselectAll()
    {
        // Same first-item loop as SelectAll, in the other direction.
        while (SelectedHandlingUnits.FirstOrDefault() is { } line)
        {
            AvailableHandlingUnits.Add(line);
            SelectedHandlingUnits.Remove(line);
        }
    }

    public bool CanUnselectAll()
    {
        return SelectedHandlingUnits.Count > 0;
    }

    /// <summary>
    /// Move current
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSelectCurrent))]
    public void SelectCurrent()
    {
        if (SelectedAvailableHandlingUnit is null)
        {
            return;
        }

        // Index is taken before removal so the row that moves up into the freed slot becomes
        // current. Example: five units, current at index 4; after removal the count is 4 and
        // Math.Min(4, 3) selects index 3. If the list empties, the index is -1 and the selection
        // is left unchanged. Indexes are in collection order, not in the sorted view's order.
        int oldIndex = AvailableHandlingUnits.IndexOf(SelectedAvailableHandlingUnit);
        SelectedHandlingUnits.Add(SelectedAvailableHandlingUnit);
        AvailableHandlingUnits.Remove(SelectedAvailableHandlingUnit);

        int selectedIndex = Math.Min(oldIndex, AvailableHandlingUnits.Count - 1);
        if (selectedIndex >= 0)
        {
            SelectedAvailableHandlingUnit = AvailableHandlingUnits[selectedIndex];
        }
    }

    public bool CanSelectCurrent()
    {
        return SelectedAvailableHandlingUnit is not null;
    }

    /// <summary>
    /// Remove current
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanUnselectCurrent))]
    public void UnselectCurrent()
    {
        if (SelectedSelectedHandlingUnit is null)
        {
            return;
        }

        // Mirror of SelectCurrent. Example: three selected units, current at index 0; after
        // removal Math.Min(0, 1) keeps index 0, now the next unit.
        int oldIndex = SelectedHandlingUnits.IndexOf(SelectedSelectedHandlingUnit);
        AvailableHandlingUnits.Add(SelectedSelectedHandlingUnit);
        SelectedHandlingUnits.Remove(SelectedSelectedHandlingUnit);

        int selectedIndex = Math.Min(oldIndex, SelectedHandlingUnits.Count - 1);
        if (selectedIndex >= 0)
        {
            SelectedSelectedHandlingUnit = SelectedHandlingUnits[selectedIndex];
        }
    }

    public bool CanUnselectCurrent()
    {
        return SelectedSelectedHandlingUnit is not null;
    }

    /// <summary>
    /// Calls SelectCurrent directly, so it does not go through CanSelectCurrent; SelectCurrent's
    /// own null check covers that case.
    /// </summary>
    [RelayCommand]
    public void AvailableGridDoubleClick()
    {
        SelectCurrent();
    }

    [RelayCommand]
    public void SelectedGridDoubleClick()
    {
        UnselectCurrent();
    }

    #endregion

    #region Commands

    /// <summary>
    /// Opens the reprint dialog for the "GT" document type, using the terminal's printer and report
    /// file. Invalid print options throw here with no catch, so the error leaves the command.
    /// </summary>
    [RelayCommand]
    public async Task Reprint()
    {
        PrintOptions printOptions = _terminal.GetDocumentPrintOptions(_gtDocumentType.Id!.Value);
        if (!printOptions.IsValid())
        {
            throw new Exception("Configuração de impressão inválida ou incompleta");
        }

        ReprintDocumentViewModel vm = new(
            _gtDocumentType,
            printOptions.Printer,
            printOptions.ReportFileId,
            DestinationLocations.ToList(),
            SelectedDestinationLocation
        );

        // The dialog is built by a factory from the service locator. ShowDialog blocks until the
        // dialog closes.
        Func<ReprintDocumentViewModel, IReprintDocumentDialog> dialog = ServiceLocator.GetRequiredService<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>();
        dialog(vm).ShowDialog();

        await Task.CompletedTask;
    }

    /// <summary>
    /// Checks employee, origin, destination, driver, vehicle and then a non-empty selection, in
    /// that order. Only the first failure is shown, and the method returns false.
    /// </summary>
    protected async Task<bool> Validate()
    {
        if (SelectedEmployee is null)
        {
            _messageDialogService.Show("Funcionário vazio ou inválido", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return await Task.FromResult(false);
        }

        if (SelectedOriginLocation is null)
        {
            _messageDialogService.Show("Pavilhao origem vazio ou inválido", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (SelectedDestinationLocation is null)
        {
            _messageDialogService.Show("Armazem destino vazio ou inválido", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (SelectedDriver is null)
        {
            _messageDialogService.Show("Motorista vazio ou inválido", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (SelectedVehicle is null)
        {
            _messageDialogService.Show("Viatura vazia ou inválida", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (SelectedHandlingUnits.Count == 0)
        {
            _messageDialogService.Show("Sem items selecionados", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return await Task.FromResult(true);
    }

    /// <summary>
    /// Shows the validator's reason and returns false when the built document is rejected, so Save
    /// stops before anything is stored.
    /// </summary>
    protected bool ValidateDocument(Document document)
    {
        ValidationResult validState = _documentValidator.Validate(document);
        if (!validState.IsValid)
        {
            _messageDialogService.Show(validState.Reason, "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Groups the stock levels by product id and builds one line per product, with one allocation
    /// per stock level. Example: A qty 10 lot L1, A qty 5 lot L2 and B qty 7 give line A qty 15
    /// with two allocations and line B qty 7 with one.
    /// </summary>
    protected async Task<List<DocumentLine>> GenerateDocumentLines(List<StockLevel> stockLevels)
    {
        Dictionary<Guid, List<StockLevel>> groupedByProduct = stockLevels.GroupBy(c => c.Product.Id!.Value)
            .ToDictionary(g => g.Key, g => g.ToList());

        List<DocumentLine> documentLines = [];
        foreach ((Guid productId, List<StockLevel> contents) in groupedByProduct)
        {
            // The first entry's unit of measure is used for the line and all its allocations, and
            // quantities are summed without conversion, so every entry in a group is treated as
            // using that unit.
            UOM uom = contents[0].UOM;
            // Reloads the product to read its ProductUoms. The conversion numerator is the
            // matching unit's factor as a whole number, or 1 when no unit matches; the denominator
            // is always 1.
            Product product = await _productService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);
            ProductUom? productUOM = product.ProductUoms.FirstOrDefault(x => x.UOMId == uom.Id);

            DocumentLine documentLine = new()
            {
                LineNumber = 1,
                Product = product,
                UOM = uom,
                UOMToMainNumerator = (long)(productUOM?.ToBaseFactor ?? 1),
                UOMToMainDenominator = 1,
                Quantity = contents.Sum(c => c.Quantity)
            };

            documentLine.DocumentLineAllocations = [];

            foreach (StockLevel level in contents)
            {
                // Each allocation moves its quantity and lot from the origin to the destination
                // with the same handling unit on both sides. The null-forgiving operators rely on
                // Validate having run first.
                DocumentLineAllocation allocation = new()
                {
                    OriginLocation = SelectedOriginLocation!,
                    DestinationLocation = SelectedDestinationLocation!,
                    Product = level.Product,
                    Quantity = level.Quantity,
                    Lot = level.Lot,
                    OriginHandlingUnit = level.HandlingUnit,
                    DestinationHandlingUnit = level.HandlingUnit,
                    UOM = uom,
                    UOMToMainNumerator = (long)(productUOM?.ToBaseFactor ?? 1),
                    UOMToMainDenominator = 1,
                };

                documentLine.DocumentLineAllocations.Add(allocation);
            }

            documentLines.Add(documentLine);
        }

        await Task.CompletedTask;

        return documentLines;
    }

    /// <summary>
    /// Does nothing when Validate fails. Otherwise it builds, validates, saves, syncs and prints
    /// the document, then clears the selection.
    /// </summary>
    [RelayCommand]
    public async Task Save()
    {
        if (!await Validate())
        {
            return;
        }

        // Date is the moment of saving. DispatchDate is the timer-driven SelectedDateTime.
        // Validate guarantees SelectedEmployee is set.
        Document document = new()
        {
            Series = _terminalSeries,
            DocumentType = _gtDocumentType,
            DocumentStatus = _inTransitDocumentStatus,
            Date = DateTime.Now,
            DispatchDate = SelectedDateTime,
            DestinationLocation = SelectedDestinationLocation,
            OriginLocation = SelectedOriginLocation,
            Driver = SelectedDriver,
            Vehicle = SelectedVehicle,
            CreatedByEmployeeId = SelectedEmployee!.Id,
            CreatedByUserId = _user.Id,
        };

        List<DocumentLine> documentLines = [];
        // Stock is read per handling unit and lines are generated per unit, so the same product in
        // two units produces two separate lines.
        foreach (HandlingUnit handlingUnit in SelectedHandlingUnits)
        {
            List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                HandlingUnitId = handlingUnit.Id
            }, true, true);

            // Keeps only stock levels with Available above zero. A unit with no available stock
            // adds no lines, and the document validator decides whether an empty line list is
            // acceptable.
            List<StockLevel> filtered = stockLevels.Where(hu => hu.Available > 0)
                .ToList();

            List<DocumentLine> lines = await GenerateDocumentLines(filtered);

            foreach (DocumentLine line in lines)
            {
                documentLines.Add(line);
            }
        }

        document.DocumentLines = documentLines;

        if (!ValidateDocument(document))
        {
            return;
        }

        // The document is saved before printing, so a later print failure does not undo the save.
        // The sync result decides whether the print is only a preview.
        Guid documentId = await _documentService.SaveDocumentAsync(document);
        bool sync = await _documentSynchronizer.TrySyncDocument(documentId);

        // Invalid print options and printing errors are caught together and shown. Save then still
        // clears the selection and reports success.
        try
        {
            PrintOptions printOptions = _terminal.GetDocumentPrintOptions(_gtDocumentType.Id!.Value);
            if (!printOptions.IsValid())
            {
                throw new Exception("Configuração de impressão inválida ou incompleta");
            }

            await _documentPrintingService.PrintDocument(
                documentId: documentId,
                printerName: printOptions.Printer,
                reportFileId: printOptions.ReportFileId,
                numCopies: printOptions.NumCopies,
                isPreview: !sync
            );
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro impressão");
            _messageDialogService.Show(ex.Message, "Erro impressão", MessageDialogButton.OK, MessageDialogIcon.Error);
        }

        // Clears only the selected list. The available list is reloaded by the Document change
        // handler or by an origin change, not here.
        SelectedHandlingUnits.Clear();

        _messageDialogService.Show("Documento criado com sucesso", "Sucesso", MessageDialogButton.OK, MessageDialogIcon.Information);
    }

    #endregion

    #region ITextInputHandler

    /// <summary>
    /// Matches the scanned text exactly against HandlingUnitIdentifier in the available list.
    /// Unknown codes, and units already selected, are ignored. The current row is not changed.
    /// </summary>
    public void ProcessBarcode(string lpnToMove)
    {
        HandlingUnit? line = AvailableHandlingUnits.FirstOrDefault(l => l.HandlingUnitIdentifier == lpnToMove);
        if (line is not null)
        {
            AvailableHandlingUnits.Remove(line);
            SelectedHandlingUnits.Add(line);
        }
    }

    /// <summary>
    /// Every piece of text input is treated as a handling unit identifier. The body is synchronous.
    /// </summary>
    public async Task HandleTextInputAsync(string text)
    {
        ProcessBarcode(text);
    }

    #endregion

    #region Property changed

    /// <summary>
    /// Compares ids, not instances, so RefreshOriginLocations reassigning a new object for the same
    /// location keeps the selection. The hook is synchronous, so both refreshes are started without
    /// being awaited.
    /// </summary>
    partial void OnSelectedOriginLocationChanged(Location? oldValue, Location? newValue)
    {
        if (oldValue?.Id == newValue?.Id)
        {
            return;
        }

        SelectedHandlingUnits.Clear();
        RefreshAvailableHandlingUnits();
        RefreshDestinationLocations();
    }

    /// <summary>
    /// Fills in the driver's vehicle when the driver has a vehicle id that exists in Vehicles.
    /// Otherwise the vehicle stays as it was.
    /// </summary>
    partial void OnSelectedDriverChanged(Driver? value)
    {
        if (value is null)
        {
            return;
        }

        if (value.VehicleId is null)
        {
            return;
        }

        Vehicle? vehicle = Vehicles.FirstOrDefault(v => v.Id == value.VehicleId);
        if (vehicle is not null)
        {
            SelectedVehicle = vehicle;
        }
    }

    /// <summary>
    /// Picks the driver whose EmployeeId matches. That assignment fires OnSelectedDriverChanged, so
    /// choosing an employee can set both the driver and the vehicle.
    /// </summary>
    partial void OnSelectedEmployeeChanged(Employee? value)
    {
        if (value is null)
        {
            return;
        }

        Driver? driver = Drivers.FirstOrDefault(d => d.EmployeeId == value.Id);
        if (driver is not null)
        {
            SelectedDriver = driver;
        }
    }

    #endregion

    /// <summary>
    /// Parameterless, so the service locator must already be configured. The services are resolved
    /// before the handlers and views that use them, and InitializeAsync starts last.
    /// </summary>
    public EggTransportViewModel()
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _documentSynchronizer = ServiceLocator.GetRequiredService<IDocumentSynchronizer>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

        _userService = ServiceLocator.GetRequiredService<IUserService>();
        _documentLineService = ServiceLocator.GetRequiredService<IDocumentLineService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _driverService = ServiceLocator.GetRequiredService<IDriverService>();
        _employeeService = ServiceLocator.GetRequiredService<IEmployeeService>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<EggTransportViewModel>>();
        _lotService = ServiceLocator.GetRequiredService<ILotService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        #region Entity event store handlers

        // Ignores changes to other terminals, and any change that arrives before the first
        // RefreshTerminal has set _terminal.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(async void (evt) =>
        {
            if (_terminal is null || _terminal.Id != evt.EntityId)
            {
                return;
            }

            await RefreshTerminal();
        });

        // Reloads the available units first, because RefreshSelectedLines rebuilds the selection
        // from the freshly loaded available list.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Document, Guid>>(async void (evt) =>
        {
            await RefreshAvailableHandlingUnits();
            await RefreshSelectedLines();
        });

        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Location, Guid>>(async void (evt) =>
        {
            await RefreshLocations();
        });

        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Driver, Guid>>(async void (evt) =>
        {
            await RefreshDrivers();
        });

        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Vehicle, Guid>>(async void (evt) =>
        {
            await RefreshVehicles();
        });

        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Employee, Guid>>(async void (evt) =>
        {
            await RefreshEmployees();
        });

        #endregion

        // Keeps the enabled state of Select all and Unselect all in step with every add, remove
        // and clear.
        AvailableHandlingUnits.CollectionChanged += (s, e) => { SelectAllCommand.NotifyCanExecuteChanged(); };
        SelectedHandlingUnits.CollectionChanged += (s, e) => { UnselectAllCommand.NotifyCanExecuteChanged(); };

        #region Sources Setup

        OriginLocationsView = new CollectionViewSource();
        OriginLocationsView.GroupDescriptions.Add(new PropertyGroupDescription("Parent.Name"));
        OriginLocationsView.Source = OriginLocations;

        DestinationLocationsView = new CollectionViewSource();
        DestinationLocationsView.GroupDescriptions.Add(new PropertyGroupDescription("Parent.Name"));
        DestinationLocationsView.Source = DestinationLocations;

        // The default view is used, so the grid bound to AvailableHandlingUnitsView and any
        // binding to the collection itself share this sort.
        AvailableHandlingUnitsView = CollectionViewSource.GetDefaultView(AvailableHandlingUnits);
        AvailableHandlingUnitsView.SortDescriptions.Add(new SortDescription("CreatedAt", ListSortDirection.Descending));

        #endregion

        SelectedDate = DateTime.Today;
        SelectedTime = DateTime.Now.TimeOfDay;

        // Runs on the UI dispatcher, so the tick can set the bound property directly.
        _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _timer.Tick += (s, e) => SelectedDateTime = DateTime.Now;
        _timer.Start();

        // Not awaited: the constructor returns before any data is loaded, and InitializeAsync
        // handles its own errors.
        InitializeAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Order matters. The lookups by code come first; the terminal is needed for the building that
    /// origin queries filter on; the product type is needed for the available units. First throws
    /// when a code is missing, and the catch below reports it.
    /// </summary>
    private async Task InitializeAsync()
    {
        try
        {
            List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
            _gtDocumentType = documentTypes.First(d => d.Code == "GT");

            List<ProductType> productTypes = await _productTypeService.GetAllAsync();
            _rawEggProductType = productTypes.First(p => p.Code == "rawegg");

            _documentStatuses = await _documentStatusService.GetAllAsync();
            _inTransitDocumentStatus = _documentStatuses.First(ds => ds.Code == "in_transit");

            await RefreshEmployees();
            await RefreshTerminal();
            await RefreshData();

            // Setting the origin fires OnSelectedOriginLocationChanged, which clears the selection
            // and reloads the available units and destinations for that origin.
            SelectedOriginLocation = OriginLocations.FirstOrDefault();
            SelectedDestinationLocation = DestinationLocations.FirstOrDefault();
            SelectedDriver = Drivers.FirstOrDefault();
            // Runs after the driver assignment, so it replaces any vehicle the driver change
            // picked. The employee assignment below can change the driver and vehicle again.
            SelectedVehicle = Vehicles.FirstOrDefault();

            // Needs a user id in the session. A missing user throws and ends initialization, so no
            // employee is selected.
            User? user = await _userService.FindByIdAsync(_sessionManager.UserId!.Value);
            if (user is null)
            {
                throw new Exception("Utilizador não encontrado");
            }
            _user = user;
            
            // Prefers the employee linked to the logged-in user and falls back to the first
            // employee. Either choice may set the driver through OnSelectedEmployeeChanged.
            Employee? employee = Employees.FirstOrDefault(e => e.UserId == _user.Id);
            if (employee is not null)
            {
                SelectedEmployee = employee;
            }
            else
            {
                SelectedEmployee  = Employees.FirstOrDefault();
            }
        }
        catch (Exception ex)
        {
            // Logs the failure and shows its message. Whatever was loaded before the failure stays
            // loaded.
            _logger.LogError(ex, "Erro - StockEntryViewModel.InitializeAsync");
            _messageDialogService.Show(ex.Message, "Erro - TransportViewModel.InitializeAsync", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Runs on the UI thread and reloads the terminal, its series and its building. Example: a
    /// terminal at location X with parent B gets building B; at X with no parent it gets X. Only
    /// one parent level is climbed.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Terminal terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value, TerminalUtil.PdaIncludes);
            _terminal = new TerminalModel(terminal);

            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

            _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
            if (_terminalBuilding.ParentId is not null)
            {
                Location? terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId!.Value);
                if (terminalBuilding is null)
                {
                    throw new Exception("Edificio não encontrado");
                }

                _terminalBuilding = terminalBuilding;
            }
        });
    }

    /// <summary>
    /// Starts the four refreshes together and waits for all of them. On the first run there is no
    /// origin yet, so the available units are just cleared.
    /// </summary>
    protected async Task RefreshData()
    {
        Task[] tasks =
        [
            RefreshLocations(),
            RefreshDrivers(),
            RefreshVehicles(),
            RefreshAvailableHandlingUnits()
        ];

        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Rebuilds the list and restores the previous driver by id. The selection is null in between,
    /// and restoring a driver fires OnSelectedDriverChanged, which can reset the vehicle.
    /// </summary>
    protected async Task RefreshDrivers()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Driver> newState = await _driverService.GetAllAsync();

            Guid? selectedDriverId = null;
            if (SelectedDriver != null)
            {
                selectedDriverId = SelectedDriver.Id;
            }

            Drivers.Clear();
            foreach (Driver d in newState)
            {
                Drivers.Add(d);
            }

            SelectedDriver = null;
            if (selectedDriverId != null)
            {
                SelectedDriver = Drivers.FirstOrDefault(p => p.Id == selectedDriverId);
            }
        });
    }

    /// <summary>
    /// Same rebuild-and-restore-by-id pattern as RefreshDrivers. A vehicle that no longer exists
    /// leaves SelectedVehicle null.
    /// </summary>
    protected async Task RefreshVehicles()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Vehicle> newState = await _vehicleService.GetAllAsync();

            Guid? selectedVehicleId = null;
            if (SelectedVehicle != null)
            {
                selectedVehicleId = SelectedVehicle.Id;
            }

            Vehicles.Clear();
            foreach (Vehicle v in newState)
            {
                Vehicles.Add(v);
            }

            SelectedVehicle = null;
            if (selectedVehicleId != null)
            {
                SelectedVehicle = Vehicles.FirstOrDefault(p => p.Id == selectedVehicleId);
            }
        });
    }

    /// <summary>
    /// Restores the employee by id. Restoring a non-null employee fires OnSelectedEmployeeChanged,
    /// so the driver and vehicle can change as a side effect.
    /// </summary>
    protected async Task RefreshEmployees()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Employee> newState = await _employeeService.GetAllAsync();

            Guid? selectedEmployeeId = null;
            if (SelectedEmployee != null)
            {
                selectedEmployeeId = SelectedEmployee.Id;
            }

            Employees.Clear();
            foreach (Employee e in newState)
            {
                Employees.Add(e);
            }

            SelectedEmployee = null;
            if (selectedEmployeeId != null)
            {
                SelectedEmployee = Employees.FirstOrDefault(p => p.Id == selectedEmployeeId);
            }
        });
    }

    /// <summary>
    /// Runs both refreshes together. The destinations depend on SelectedOriginLocation, which the
    /// origin refresh may change while they run.
    /// </summary>
    protected async Task RefreshLocations()
    {
        Task[] tasks =
        [
            RefreshOriginLocations(),
            RefreshDestinationLocations()
        ];

        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Lists stocked locations directly under the terminal building, including Parent for grouping.
    /// If the previous origin is gone it becomes null, which fires the change hook and clears the
    /// selected units.
    /// </summary>
    protected async Task RefreshOriginLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            string[] includes = ["Parent"];
            List<Location> locations = await _locationService.GetAllAsync(new LocationFilter
            {
                HasStock = true,
                ParentId = _terminalBuilding.Id!.Value
            }, includes);

            Guid? selectedOriginLocationId = null;
            if (SelectedOriginLocation is not null)
            {
                selectedOriginLocationId = SelectedOriginLocation.Id;
            }

            OriginLocations.Clear();
            foreach (Location l in locations)
            {
                OriginLocations.Add(l);
            }

            Location? newOriginLocation = null;
            if (selectedOriginLocationId is not null)
            {
                newOriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedOriginLocationId);
            }

            SelectedOriginLocation = newOriginLocation;
        });
    }

    /// <summary>
    /// The origin's building is its parent, or the origin itself when it has none. Locations under
    /// that building are excluded. Example: origin P1 under B keeps every stocked, egg-receiving
    /// location whose ParentId is not B.
    /// </summary>
    protected async Task RefreshDestinationLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Clearing first leaves the list empty when there is no origin.
            DestinationLocations.Clear();
            if (SelectedOriginLocation is null)
            {
                return;
            }

            Guid buildingId = SelectedOriginLocation.ParentId ?? SelectedOriginLocation.Id!.Value;
            string[] includes = ["Parent"];

            List<Location> locations = (await _locationService.GetAllAsync(new LocationFilter
                {
                    HasStock = true,
                    CanReceiveEggs = true
                }, includes))
                .Where(l => l.ParentId != buildingId)
                .ToList();

            Guid? selectedDestinationLocationId = null;
            if (SelectedDestinationLocation is not null)
            {
                selectedDestinationLocationId = SelectedDestinationLocation.Id;
            }

            // Restores the previous destination by id and falls back to the first one, so a
            // destination stays selected whenever the list is not empty.
            SelectedDestinationLocation = null;
            DestinationLocations.Clear();
            foreach (Location l in locations)
            {
                DestinationLocations.Add(l);
            }

            if (selectedDestinationLocationId is not null)
            {
                SelectedDestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedDestinationLocationId);
            }

            if (SelectedDestinationLocation is null)
            {
                SelectedDestinationLocation = DestinationLocations.FirstOrDefault();
            }
        });
    }

    /// <summary>
    /// Clears the list when there is no origin. Otherwise it reloads the origin's units of the
    /// product type and restores the current row by id.
    /// </summary>
    protected async Task RefreshAvailableHandlingUnits()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            if (SelectedOriginLocation is null)
            {
                AvailableHandlingUnits.Clear();
                return;
            }

            List<HandlingUnit> newState = await _inventoryService.GetHandlingUnitsInLocationAsync(SelectedOriginLocation.Id!.Value, _rawEggProductType.Id);
            Guid? selectedAvailableHandlingUnitId = null;
            if (SelectedAvailableHandlingUnit is not null)
            {
                selectedAvailableHandlingUnitId = SelectedAvailableHandlingUnit.Id;
            }

            AvailableHandlingUnits.Clear();
            foreach (HandlingUnit l in newState)
            {
                AvailableHandlingUnits.Add(l);
            }

            if (selectedAvailableHandlingUnitId is not null)
            {
                SelectedAvailableHandlingUnit = AvailableHandlingUnits.FirstOrDefault(l => l.Id == selectedAvailableHandlingUnitId);
            }

            // Explicit re-query of Select all, in addition to the CollectionChanged handler.
            SelectAllCommand.NotifyCanExecuteChanged();
        });
    }

    /// <summary>
    /// Keeps only the previously selected units that are still in the reloaded available list,
    /// using the new instances, then removes them from that list. Example: selected {A, B},
    /// reloaded available {A, C} gives selected {A} and available {C}; B is dropped.
    /// </summary>
    protected async Task RefreshSelectedLines()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Guid? selectedSelectedHandlingUnitId = null;
            if (SelectedSelectedHandlingUnit is not null)
            {
                selectedSelectedHandlingUnitId = SelectedSelectedHandlingUnit.Id;
            }

            // Snapshot taken because SelectedHandlingUnits is cleared on the next line.
            ObservableCollection<HandlingUnit> oldSelectedLines = new(SelectedHandlingUnits);

            SelectedHandlingUnits.Clear();
            foreach (HandlingUnit line in AvailableHandlingUnits)
            {
                if (oldSelectedLines.Any(l => l.Id == line.Id))
                {
                    SelectedHandlingUnits.Add(line);
                }
            }

            // Removal happens in a separate loop because removing from AvailableHandlingUnits
            // while the loop above enumerates it would throw.
            foreach (HandlingUnit? line in SelectedHandlingUnits)
            {
                AvailableHandlingUnits.Remove(line);
            }

            if (selectedSelectedHandlingUnitId is not null)
            {
                SelectedSelectedHandlingUnit = SelectedHandlingUnits.FirstOrDefault(l => l.Id == selectedSelectedHandlingUnitId);
            }
        });
    }
}
