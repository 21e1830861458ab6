/*
 * Manages the current user's support tickets. OnStart checks the API token status, opens a
 * SupportWindow, loads the user's tickets newest-first and, in the background, stores the latest
 * ticket hash. Selecting a ticket rebuilds SelectedTicketMessages from its prefixed Communication
 * strings, with _internalChange set during the rebuild. Messages added from outside a rebuild, and
 * property edits on loaded tickets, are written back to the server with a PUT.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using DravoVia.API;
using DravoVia.API.Common.Models;
using DravoVia.Core;

namespace DravoVia
{
    public class SupportTool : ToolBase
    {
        /// <summary>
        /// Display form of the selected ticket's Communication list. The SelectedTicket setter
        /// rebuilds it, and items added by the UI or AddImage are sent back to the server by
        /// _selectedTicketMessages_CollectionChanged.
        /// </summary>
        private readonly ObservableCollection<TicketMessage> _selectedTicketMessages = new ObservableCollection<TicketMessage>();
        public ObservableCollection<TicketMessage> SelectedTicketMessages => _selectedTicketMessages;
        private DravoViaClient client;
        private SupportWindow supportWindow;
        private Ticket _selectedTicket;
        private ObservableCollection<Ticket> _tickets = new ObservableCollection<Ticket>();
        private bool _dataLoading;
        /// <summary>
        /// True only while the SelectedTicket setter clears and refills SelectedTicketMessages, so
        /// the CollectionChanged handler does not write those rebuilt messages back into the
        /// ticket.
        /// </summary>
        private bool _internalChange;

        public Command AddTicketCommand { get; set; }

        public SupportTool(MainWindowViewModel mainVM) : base(mainVM, eLicenseTypes.Free, eDocType.SupportPortal, eTreeStyle.Support) {
            // The token status is fetched once, when the tool is built, and OnStart refuses to
            // open the window unless this client reports Success.
            client = new DravoViaClient(new DravoViaClientConfig() { ClientStatusAndToken = APIUtils.GetToken() }, APIClientBase.ApiHttpClient);
            AddTicketCommand = Command.CreateNew(ExecuteAddTicketCommand);
            _selectedTicketMessages.CollectionChanged += _selectedTicketMessages_CollectionChanged;
		}

        /// <summary>
        /// Creates an open SoftwareIssue ticket with a fresh Guid and the same UTC time for
        /// creation and last update. It then reloads the list so the new ticket appears and gets
        /// the PropertyChanged hook.
        /// </summary>
        private async void ExecuteAddTicketCommand() {
            Ticket ticket = new Ticket
            {
                CreatedBy = Environment.UserName,
                LastUpdated = DateTime.UtcNow,
                CreatedAt = DateTime.UtcNow,
                Category = eTicketCategory.SoftwareIssue,
                Guid = Guid.NewGuid(),
                Status = eTicketStatus.Open
            };

            await client.ApiTicketsPostAsync(ticket);

            await GetUserTickets();
        }

        /// <summary>
        /// The PUT is not awaited, so this returns before the server update completes.
        /// </summary>
        public void RefreshTicket(Ticket ticket) {
            client.ApiTicketsPutAsync(ticket.Guid, ticket);
        }

        public async Task DeleteTicket(Ticket t) {
            await client.ApiTicketsDeleteAsync(t.Guid);

            await GetUserTickets();
        }

        /// <summary>
        /// Reads the whole file, uploads it as base64 and builds the image URL from the API base
        /// URL plus the returned guid. Adding the ModImage message raises CollectionChanged, which
        /// appends it to the selected ticket and PUTs it when a ticket is selected.
        /// </summary>
        public async void AddImage(string imagePath) {
            byte[] data = File.ReadAllBytes(imagePath);

            DataLoading = true;
            Guid guid = await client.ApiImagesAsync(new TicketMessageImage { Base64 = Convert.ToBase64String(data) });
            TicketMessage ticketMessage = new TicketMessage { Type = TicketMessageType.ModImage, ImageUrl = $"{APIUtils._apiURL}{guid.ToString()}" };
            SelectedTicketMessages.Add(ticketMessage);

            DataLoading = false;
        }

        public ObservableCollection<Ticket> Tickets {
            get { return _tickets; }
            set {
                _tickets = value;
            }
        }

		public bool DataLoading {
            get { return _dataLoading; }
			set {
				_dataLoading = value;
				FirePropertyChanged($"{nameof(DataLoading)}");
			}
		}

        /// <summary>
        /// Setting a ticket decodes each Communication entry by prefix: "USR:img:abc" becomes a
        /// UserImage with ImageUrl "abc", "USR:hi" a User message "hi", "img:x" a ModImage with
        /// ImageUrl "x", and anything else a Mod message with the text unchanged.
        /// </summary>
        public Ticket SelectedTicket {
			get { return _selectedTicket; }
            set {
                _selectedTicket = value;

                // With no ticket selected, the bound properties are refreshed and the message list
                // is emptied under _internalChange, so nothing is sent to the server.
                if (_selectedTicket is null) {
                    FirePropertyChanged($"{nameof(SelectedTicket)}");
					FirePropertyChanged($"{nameof(SelectedTicketCategory)}");
					FirePropertyChanged($"{nameof(TicketSelected)}");
					_internalChange = true;
					SelectedTicketMessages.Clear();
					_internalChange = false;
					return;
                }

				_internalChange = true;
                SelectedTicketMessages.Clear();
				foreach (string message in _selectedTicket.Communication)
				{
                    TicketMessage ticketMessage = new TicketMessage();
                    if (message.StartsWith("USR:")) {
                        string noCode = message.Substring(4);
                        if (noCode.StartsWith("img:")) {
                            ticketMessage.Type = TicketMessageType.UserImage;
                            ticketMessage.ImageUrl = noCode.Substring(4);
                        } else {
                            ticketMessage.Message = noCode;
                            ticketMessage.Type = TicketMessageType.User;
                        }
                    }
                    else if (message.StartsWith("img:")) {
                        ticketMessage.Type = TicketMessageType.ModImage;
                        ticketMessage.ImageUrl = message.Substring(4);
                    }
                    else {
                        ticketMessage.Message = message;
                        ticketMessage.Type = TicketMessageType.Mod;
                    }

                    SelectedTicketMessages.Add(ticketMessage);
				}
				_internalChange = false;
                FirePropertyChanged($"{nameof(SelectedTicket)}");
				FirePropertyChanged($"{nameof(SelectedTicketCategory)}");
				FirePropertyChanged($"{nameof(TicketSelected)}");
			}
        }

		/// <summary>
		/// Returns the selected ticket's category as its integer enum value, or -1 when no ticket
		/// is selected.
		/// </summary>
		public int SelectedTicketCategory
		{
			get {
                if (_selectedTicket is not null) {
                    return (int) _selectedTicket.Category;
                }
                return -1;
            }
		}

        public bool TicketSelected => SelectedTicket is not null;

        /// <summary>
        /// Marks the window as closed through its Tag so OnClose and MainView can tell it has
        /// already gone, then deactivates the tool.
        /// </summary>
        private void SupportWindow_Closing(object? sender, CancelEventArgs e) {
            ((SupportWindow) sender).Tag = MainView.CLOSED;

            IsActive = false;
        }

        protected override async void OnStart()
        {
            try
            {
                // Without a successful token the user is told why, and the tool deactivates before
                // any window is created.
                if (client.ClientStatus != API.APIUtils.ETokenResponse.Success)
                {
                    _mainVM.DisplayMessage($"{nameof(SupportTool)} requires an active internet connection, a user account and a valid license\n\nPlease contact support if this issue persists");
                    IsActive = false;
                    return;
                }

                supportWindow = new SupportWindow(this)
                {
                    Owner = Application.Current.MainWindow
                };
                supportWindow.Closing += SupportWindow_Closing;
                supportWindow.Show();

                await GetUserTickets();

                // Not awaited: it refreshes the stored ticket hash while the window is already in
                // use.
                GetTicketsBG();
            }
            catch
            {
                // The window may not exist yet if the failure came before it was created, hence
                // the null-conditional close.
                supportWindow?.Close();
                _mainVM.DisplayMessage($"{nameof(SupportTool)} failed to execute\n\nPlease contact support if this issue persists");
            }
        }

        protected override void OnClose()
        {
            if (supportWindow is null) return;
            
            // A window whose Tag is still OPENING is not closed here.
            if (((string)supportWindow.Tag) != MainView.OPENING)
            {
                supportWindow.Close();
            }

            supportWindow = null;

            try
            {
                // Refreshes the latest ticket hash after the window closes, so the new-message
                // state reflects what the user has just seen.
                GetTicketsBG();
            }
            catch
            {
            }

            Tickets.Clear();
		}

        /// <summary>
        /// Fetches the user's tickets and, only when at least one exists, sorts them newest-first,
        /// stores the hash computed by _mainVM and hides the new-ticket-message indicator.
        /// </summary>
        private async void GetTicketsBG() {
            var result = await client.ApiTicketsUserAsync(Environment.UserName);
            List<Ticket> tickets = result.ToList();

            if (tickets.Any())
            {
                // Sorting ascending and then reversing gives newest-first; for example, update
                // times 1, 3, 2 become 3, 2, 1.
                tickets.Sort((a, b) => DateTime.Compare(a.LastUpdated, b.LastUpdated));
                tickets.Reverse();
                var latestHash = _mainVM.GetLatestTicketHash(tickets);
                _mainVM.Settings.UserSettings.LastTicketHash = latestHash;
                _mainVM.NewTicketMessageVisibility = Visibility.Collapsed;
            }
		}

        /// <summary>
        /// Clears and refills Tickets with the fetched tickets whose CreatedBy matches the Windows
        /// user name, ignoring case, newest-first. DataLoading stays true for the duration.
        /// </summary>
        private async Task GetUserTickets() {
			DataLoading = true;
			Tickets.Clear();

            var result = await client.ApiTicketsUserAsync(Environment.UserName);
            List<Ticket> tickets = result.ToList();

			tickets.Sort((a, b) => DateTime.Compare(a.LastUpdated, b.LastUpdated));
			tickets.Reverse();

			foreach (var ticket in tickets)
            {
                if (string.Equals(ticket.CreatedBy, Environment.UserName, System.StringComparison.CurrentCultureIgnoreCase)) {
                    Tickets.Add(ticket);
                    // Edits to a listed ticket go through PropertyChanged, which stamps
                    // LastUpdated and PUTs the ticket.
                    ticket.PropertyChanged += PropertyChanged;
                }
            }

            DataLoading = false;
        }

        private async void PropertyChanged(object? sender, PropertyChangedEventArgs e) {
            // LastUpdated changes are ignored because the handler sets LastUpdated itself, and
            // reacting to that would start the update again.
            if (e.PropertyName == $"{nameof(SelectedTicket)}" || e.PropertyName == "LastUpdated") {
                return;
            }

            if (sender is Ticket ticket)
            {
                ticket.LastUpdated = DateTime.UtcNow;

                await client.ApiTicketsPutAsync(ticket.Guid, ticket);
            }
        }

		/// <summary>
		/// Outside a rebuild, each change to the message list appends the string form of its last
		/// item to the selected ticket's Communication, stamps LastUpdated and PUTs the ticket.
		/// </summary>
		private async void _selectedTicketMessages_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
		{
            if (SelectedTicket is not null) {
                if (!_internalChange)
                {
                    SelectedTicket.Communication.Add(SelectedTicketMessages.Last().ToString());
                    SelectedTicket.LastUpdated = DateTime.UtcNow;
                    await client.ApiTicketsPutAsync(SelectedTicket.Guid, SelectedTicket);
                }
            }
		}
	}
}
