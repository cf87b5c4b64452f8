/*
 * Builds the per-agency status commands and their matching transitions for the field ops
 * connector, and stores them in three dictionaries held on the DranoRo instance: commands by id,
 * transitions under the same id, and a map from a status code to the id of that status's default
 * next command. The config's "Y" flags control Dispatch, Panic, Clear Panic, Clear State Hit,
 * Reset Alarm and Add Gas, while Enroute through In Service are built whenever both arguments are
 * non-null. Every insert goes through TryAdd, so an id that is already present keeps its earlier
 * command, transition and mapping. Background colours come from the theme control through
 * ConvertZalveroColorToFOColor, except on the optional commands, which use fixed colour names. The
 * method returns true only when it reaches its end without throwing.
 */
#region Using Statements
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Melvato.Connector.DTO.Models;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
#endregion Using Statements

namespace QuaveVik.Zalvero.FieldOps.Melvato.Helpers
{
    public partial class DranoRo : IEventBoardSubscriber, IDisposable
    {
        /// <summary>
        /// Fills _commandsList, _transitionsList and _statusToDefaultCommandMapping from foConfig's
        /// flags, the department flags on _quasaLin, the theme colours on conThemeCtrl and the keys
        /// of _zalveroStatusList. agencyExternalID is used only in the two null-argument log
        /// messages and plays no part in any key or value. It returns false after logging if either
        /// object argument is null or anything inside the try throws. Otherwise it returns true,
        /// whether or not any entry was actually added.
        /// </summary>
        private bool CreateCommandsByAgency(string agencyExternalID, FieldOpsConfigString foConfig, ConThemeCtrlString conThemeCtrl)
        {
            // Starts as false, so both early returns and the catch path report failure. It becomes
            // true only on the last line of the try, after every block has run.
            var returnValue = false;
            // The whole build sits in one try. A null _quasaLin or Depart, a null
            // _zalveroStatusList, or an exception from the colour conversion all end in the catch
            // below instead of reaching the caller.
            try
            {
                // The config is checked before any dictionary is created or touched, so a call
                // that fails here leaves the shared state exactly as it was.
                if (foConfig == null)
                {
                    // Logged under the method name at Error level, with the agency id as the only
                    // detail.
                    AddToLog("CreateCommandsByAgency", $"foConfig is null for agency {agencyExternalID}", TraceLevel.Error);
                    // Returns false without creating the dictionaries. A first call that fails
                    // here leaves them null for any later code that reads them.
                    return returnValue;
                }

                // Every theme-coloured command and transition below reads a property of
                // conThemeCtrl. It is checked up front so the method never gets partway through
                // and then fails on a null theme.
                if (conThemeCtrl == null)
                {
                    AddToLog("CreateCommandsByAgency", $"conThemeCtrl is null for agency {agencyExternalID}", TraceLevel.Error);
                    // Same early exit as above. Nothing has been written yet, so there is nothing
                    // to undo.
                    return returnValue;
                }

                // Created only when missing. An existing dictionary is kept with everything
                // already in it. The ids built here carry no agency part, so an id added by any
                // earlier call blocks the same id in this call.
                if (_commandsList == null)
                    _commandsList = new ConcurrentDictionary<string, CommandV1>();

                // Transitions share their keys with the commands, so this dictionary is created
                // under the same rule. A transition can be looked up by a command's
                // DefaultTransitionExternalId or by any entry in its TransitionExternalIds.
                if (_transitionsList == null)
                    _transitionsList = new ConcurrentDictionary<string, TransitionV1>();

                // Maps a current status code to the id of the command suggested next from that
                // status. TryAdd below keeps the first mapping written for a code, so a later call
                // cannot change the default for that code.
                if (_statusToDefaultCommandMapping == null)
                    _statusToDefaultCommandMapping = new ConcurrentDictionary<string, string>();

                // One id variable is reused for every block. In each block it is set before the
                // command is built, and that same value becomes the command key, the transition
                // key, the DefaultTransitionExternalId, the single TransitionExternalIds entry and
                // the mapping value.
                string id = null;
                // Used only by the Dispatch command. The other commands write their status lists
                // inline.
                List<string> allowedStatus = null;
                CommandV1 foCommand = null;
                // The check is an exact, case-sensitive comparison with "Y". So "y", "N", an empty
                // string or null all skip the block, and then there is no D:Dispatch command, no
                // Dispatch transition and no "P" mapping. _quasaLin is not read at all in that
                // case.
                if (foConfig.AllowDispatchToCallsYN == "Y")
                {
                    // For this command the letter before the colon is also the transition's
                    // NextStatusExternalId, "D".
                    id = "D:Dispatch";
                    // Every branch of the if chain below assigns a new list, so this null never
                    // reaches the command. Example: DispatchAnyDutyYN "Y" with DispatchAlreadyOnYN
                    // "N" takes the second branch, which gives nine codes ending in "O".
                    allowedStatus = null;
                    // The department flags choose one of four fixed status lists. Each list is
                    // written out in full rather than built from the others, so a code added to
                    // one combination has to be added to every list it should appear in. A null
                    // Depart or _quasaLin throws here, and the catch turns that into a
                    // false return with nothing from this block added.
                    if (_quasaLin.Depart.DispatchAnyDutyYN == "Y" && _quasaLin.Depart.DispatchAlreadyOnYN == "Y")
                        allowedStatus = new List<string>() { "P", "C", "4", "K", "H", "Y", "X", "S", "D", "E", "A", "O" };
                    else if (_quasaLin.Depart.DispatchAnyDutyYN == "Y")
                        allowedStatus = new List<string>() { "P", "C", "4", "K", "H", "Y", "X", "S", "O" };
                    else if (_quasaLin.Depart.DispatchAlreadyOnYN == "Y")
                        allowedStatus = new List<string>() { "P", "C", "4", "K", "H", "D", "E", "A" };
                    else
                        allowedStatus = new List<string>() { "P", "C", "4", "K", "H" };

                    // The object initializer runs before TryAdd, so SortOrder reads the Count from
                    // before this command is added. On an empty dictionary Dispatch gets 0. If
                    // "D:Dispatch" is already present, TryAdd returns false and this new object is
                    // dropped, even though ConvertZalveroColorToFOColor has already run for it.
                    // The status list is the one chosen above, and the only transition named is
                    // the one added next under the same key.
                    _commandsList.TryAdd(id,
                                        foCommand = new CommandV1
                                        {
                                            ExternalId = id
                                            ,
                                            Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                            ,
                                            DefaultTransitionExternalId = id
                                            ,
                                            IsActive = true
                                            ,
                                            Name = "Dispatch"
                                            ,
                                            Description = "Set to Dispatch"
                                            ,
                                            SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                            ,
                                            StatusExternalIds = allowedStatus
                                            ,
                                            TransitionExternalIds = new List<string>() { id }
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.DispatchedColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                    );

                    // Here SortOrder is read from the command count, not the transition count,
                    // after the command was added. Each transition therefore sits one above its
                    // own command. Starting empty with Dispatch on: Dispatch command 0, Dispatch
                    // transition 1, Enroute command 1, Enroute transition 2, and so on. The
                    // transition moves the unit to status "D" and uses the same dispatched colour
                    // as the command.
                    _transitionsList.TryAdd(id,
                                            new TransitionV1
                                            {
                                                ExternalId = id
                                                ,
                                                SortOrder = _commandsList.Count
                                                ,
                                                Description = "Patrol to Dispatch"
                                                ,
                                                IsActive = true
                                                ,
                                                NextStatusExternalId = "D"
                                                ,
                                                Styling = new Dictionary<StyleFieldV1, string>()
                                                {
                                                    { StyleFieldV1.ForegroundColor, "white" }
                                                    ,
                                                    { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.DispatchedColor) }
                                                }
                                                ,
                                                CreatedOn = DateTimeOffset.Now
                                                ,
                                                UpdatedAt = DateTimeOffset.Now
                                            }
                    );
                    // A unit in status "P" gets Dispatch as its default next command. This is the
                    // only mapping that depends on a flag, so with dispatch turned off no default
                    // is written for "P" here.
                    _statusToDefaultCommandMapping.TryAdd("P", id);
                }

                // Enroute and the seven blocks after it do not depend on any config flag. They are
                // attempted on every call that gets past the null checks.
                id = "E:Enroute";
                // Enroute carries both the Dispatch and Active categories, as do Arrived, At
                // Hospital, Cleared Hospital and In Quarters. Dispatch, Clear, Patrol, In Service
                // and all the optional commands carry only Dispatch. The status list is written
                // inline and includes "D" and "P", so Enroute is offered straight from Patrol as
                // well as from Dispatch.
                _commandsList.TryAdd(id,
                                    foCommand = new CommandV1
                                    {
                                        ExternalId = id
                                        ,
                                        Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch, CommandCategoryV1.Active }
                                        ,
                                        DefaultTransitionExternalId = id
                                        ,
                                        IsActive = true
                                        ,
                                        Name = "Enroute"
                                        ,
                                        Description = "Set to Enroute"
                                        ,
                                        SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                        ,
                                        StatusExternalIds = new List<string>() { "D", "P", "C", "4", "K", "H" }
                                        ,
                                        TransitionExternalIds = new List<string>() { id }
                                        ,
                                        Styling = new Dictionary<StyleFieldV1, string>()
                                        {
                                            { StyleFieldV1.ForegroundColor, "white" }
                                            ,
                                            { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.EnrouteColor) }
                                        }
                                        ,
                                        CreatedOn = DateTimeOffset.Now
                                        ,
                                        UpdatedAt = DateTimeOffset.Now
                                    }
                );

                // Moves the unit to "E". It takes its background from EnrouteColor, the same
                // property the command uses, so the command and its transition always match.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Dispatch to Enroute"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "E"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.EnrouteColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // After Dispatch, the suggested next step for a unit in "D" is Enroute.
                _statusToDefaultCommandMapping.TryAdd("D", id);


                // Arrived follows the same pattern as Enroute, one status further along the chain.
                id = "A:Arrived";
                // Offered from "E" and from "P", "C", "4", "K" and "H". So a unit can report
                // Arrived without passing through Enroute.
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch, CommandCategoryV1.Active }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "Arrived"
                                         ,
                                         Description = "Set to Arrived"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = new List<string>() { "E", "P", "C", "4", "K", "H" }
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.ArrivedColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "A", coloured with ArrivedColor to match the command.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Enroute to Arrived"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "A"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.ArrivedColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // A unit in "E" defaults to Arrived. Example: a unit in "E" is offered A:Arrived,
                // whose transition sets "A", and the "A" mapping below then suggests C:Clear.
                _statusToDefaultCommandMapping.TryAdd("E", id);

                // Clear and Panic are the only commands whose status lists are read from
                // _zalveroStatusList instead of being written out.
                id = "C:Clear";
                // Offered from every status key in _zalveroStatusList at this moment. ToList
                // takes a copy, so statuses added to that list later are not included until the
                // command is built again under a new entry. A null _zalveroStatusList throws and
                // makes the method return false.
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "Clear"
                                         ,
                                         Description = "Set to Clear"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = _zalveroStatusList.Keys.ToList()
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.ClearedColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "C" with ClearedColor.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Arrived to Clear"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "C"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.ClearedColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // A unit in "A" defaults to Clear.
                _statusToDefaultCommandMapping.TryAdd("A", id);

                // Patrol gets no entry in _statusToDefaultCommandMapping, so no status has Patrol
                // as its default next command. It is still offered from each status in its own
                // list.
                id = "P:Patrol";
                // Offered from "C", "4", "K" and "H". It uses AvailableColor, which In Service
                // also uses, so the two share a background.
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "Patrol"
                                         ,
                                         Description = "Set to Patrol"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = new List<string>() { "C", "4", "K", "H" }
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.AvailableColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "P", the status from which Dispatch, Enroute, Arrived and Add
                // Gas are all offered.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Clear to Patrol"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "P"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.AvailableColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // Status codes can be digits as well as letters. "1" to "4" are the hospital and
                // quarters steps, and "4" also appears in the lists of several earlier commands.
                id = "1:At Hospital";
                // Offered only from "C" and "K", so a unit reaches At Hospital from Clear or from
                // the "K" status, not from Patrol.
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch, CommandCategoryV1.Active }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "At Hospital"
                                         ,
                                         Description = "Arrive At Hospital"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = new List<string>() { "C", "K" }
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.AtHospitalColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "1" with AtHospitalColor.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Clear to Arrive At Hospital"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "1"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.AtHospitalColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // A unit in "C" defaults to At Hospital, not Patrol. Patrol stays available from
                // "C" through its status list but is not the suggested step.
                _statusToDefaultCommandMapping.TryAdd("C", id);

                // Cleared Hospital continues the hospital chain from status "1".
                id = "2:Cleared Hospital";
                // Offered only from "1" and "K".
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch, CommandCategoryV1.Active }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "Cleared Hospital"
                                         ,
                                         Description = "Cleared Hospital"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = new List<string>() { "1", "K" }
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.ClearedHospitalColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "2" with ClearedHospitalColor.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Arrived At Hospital to Cleared Hospital"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "2"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.ClearedHospitalColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // A unit in "1" defaults to Cleared Hospital.
                _statusToDefaultCommandMapping.TryAdd("1", id);

                // In Quarters can be reached from Clear as well as after the hospital steps.
                id = "3:In Quarters";
                // Offered from "C", "2" and "K".
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch, CommandCategoryV1.Active }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "In Quarters"
                                         ,
                                         Description = "Set to In Quarters"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = new List<string>() { "C", "2", "K" }
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.InQuartersColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "3" with InQuartersColor.
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "Cleared Hospital to In Quarters"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "3"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.InQuartersColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // A unit in "2" defaults to In Quarters.
                _statusToDefaultCommandMapping.TryAdd("2", id);

                // In Service ends the fixed chain. Its list includes "4", its own target, so the
                // command is still offered to a unit already In Service.
                id = "4:In Service";
                // Offered from "C", "3", "4" and "K", coloured with AvailableColor like Patrol.
                _commandsList.TryAdd(id,
                                     foCommand = new CommandV1
                                     {
                                         ExternalId = id
                                         ,
                                         Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                         ,
                                         DefaultTransitionExternalId = id
                                         ,
                                         IsActive = true
                                         ,
                                         Name = "In Service"
                                         ,
                                         Description = "Set to In Service"
                                         ,
                                         SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                         ,
                                         StatusExternalIds = new List<string>() { "C", "3", "4", "K" }
                                         ,
                                         TransitionExternalIds = new List<string>() { id }
                                         ,
                                         Styling = new Dictionary<StyleFieldV1, string>()
                                         {
                                             { StyleFieldV1.ForegroundColor, "white" }
                                             ,
                                             { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.AvailableColor) }
                                         }
                                         ,
                                         CreatedOn = DateTimeOffset.Now
                                         ,
                                         UpdatedAt = DateTimeOffset.Now
                                     }
                );

                // Moves the unit to "4".
                _transitionsList.TryAdd(id,
                                        new TransitionV1
                                        {
                                            ExternalId = id
                                            ,
                                            SortOrder = _commandsList.Count
                                            ,
                                            Description = "In Quarters to In Service"
                                            ,
                                            IsActive = true
                                            ,
                                            NextStatusExternalId = "4"
                                            ,
                                            Styling = new Dictionary<StyleFieldV1, string>()
                                            {
                                                { StyleFieldV1.ForegroundColor, "white" }
                                                ,
                                                { StyleFieldV1.BackgroundColor, ConvertZalveroColorToFOColor(conThemeCtrl.AvailableColor) }
                                            }
                                            ,
                                            CreatedOn = DateTimeOffset.Now
                                            ,
                                            UpdatedAt = DateTimeOffset.Now
                                        }
                );
                // This is the last default mapping written. The chain now runs P, D, E, A, C, 1,
                // 2, 3, each pointing to the next command. "4", "N", "H", "K" and any other status
                // get no default from this method.
                _statusToDefaultCommandMapping.TryAdd("3", id);

                // Panic Command
                if (foConfig.AllowPanicYN == "Y")
                {
                    // Panic uses a fixed red background instead of a theme colour, so it looks the
                    // same for every agency. Like Clear, it is offered from a copy of every status
                    // key in _zalveroStatusList.
                    id = "N:Panic";
                    // None of the optional commands below read conThemeCtrl. Their colours are
                    // fixed names, so a theme change does not affect them. No default mapping is
                    // written for "N".
                    _commandsList.TryAdd(id,
                                         foCommand = new CommandV1
                                         {
                                             ExternalId = id
                                             ,
                                             Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                             ,
                                             DefaultTransitionExternalId = id
                                             ,
                                             IsActive = true
                                             ,
                                             Name = "Set Panic"
                                             ,
                                             Description = "Set Panic"
                                             ,
                                             SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                             ,
                                             StatusExternalIds = _zalveroStatusList.Keys.ToList()
                                             ,
                                             TransitionExternalIds = new List<string>() { id }
                                             ,
                                             Styling = new Dictionary<StyleFieldV1, string>()
                                             {
                                                 { StyleFieldV1.ForegroundColor, "white" }
                                                 ,
                                                 { StyleFieldV1.BackgroundColor, "red" }
                                             }
                                             ,
                                             CreatedOn = DateTimeOffset.Now
                                             ,
                                             UpdatedAt = DateTimeOffset.Now
                                         }
                    );

                    // Moves the unit to "N" with the same white-on-red styling as the command.
                    _transitionsList.TryAdd(id,
                                            new TransitionV1
                                            {
                                                ExternalId = id
                                                ,
                                                SortOrder = _commandsList.Count
                                                ,
                                                Description = "Set Status to Panic"
                                                ,
                                                IsActive = true
                                                ,
                                                NextStatusExternalId = "N"
                                                ,
                                                Styling = new Dictionary<StyleFieldV1, string>()
                                                {
                                                    { StyleFieldV1.ForegroundColor, "white" }
                                                    ,
                                                    { StyleFieldV1.BackgroundColor, "red" }
                                                }
                                                ,
                                                CreatedOn = DateTimeOffset.Now
                                                ,
                                                UpdatedAt = DateTimeOffset.Now
                                            }
                    );
                }

                // Clear Panic Command
                if (foConfig.AllowClearPanicYN == "Y")
                {
                    // Governed by its own flag, separate from AllowPanicYN. Either command can be
                    // built without the other.
                    id = "M:ClearPanic";
                    // Offered only from "N", so it appears only for a unit in that status. It
                    // keeps the red styling of the Panic command.
                    _commandsList.TryAdd(id,
                                         foCommand = new CommandV1
                                         {
                                             ExternalId = id
                                             ,
                                             Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                             ,
                                             DefaultTransitionExternalId = id
                                             ,
                                             IsActive = true
                                             ,
                                             Name = "Clear Panic"
                                             ,
                                             Description = "Clear Panic"
                                             ,
                                             SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                             ,
                                             StatusExternalIds = new List<string>() { "N" }
                                             ,
                                             TransitionExternalIds = new List<string>() { id }
                                             ,
                                             Styling = new Dictionary<StyleFieldV1, string>()
                                             {
                                                 { StyleFieldV1.ForegroundColor, "white" }
                                                 ,
                                                 { StyleFieldV1.BackgroundColor, "red" }
                                             }
                                             ,
                                             CreatedOn = DateTimeOffset.Now
                                             ,
                                             UpdatedAt = DateTimeOffset.Now
                                         }
                    );

                    // Uses the same red styling as the command. Its SortOrder is again the command
                    // count plus one.
                    _transitionsList.TryAdd(id,
                                            new TransitionV1
                                            {
                                                ExternalId = id
                                                ,
                                                SortOrder = _commandsList.Count
                                                ,
                                                Description = "Clear Status from Panic"
                                                ,
                                                IsActive = true
                                                ,
                                                NextStatusExternalId = "N"
                                                ,
                                                Styling = new Dictionary<StyleFieldV1, string>()
                                                {
                                                    { StyleFieldV1.ForegroundColor, "white" }
                                                    ,
                                                    { StyleFieldV1.BackgroundColor, "red" }
                                                }
                                                ,
                                                CreatedOn = DateTimeOffset.Now
                                                ,
                                                UpdatedAt = DateTimeOffset.Now
                                            }
                    );
                }

                // Clear State Hit Command
                if (foConfig.AllowClearStateHitYN == "Y")
                {
                    // Offered only from status "H", one of the codes also listed by Dispatch,
                    // Enroute, Arrived and Patrol.
                    id = "H:StateHit";
                    // Green background, fixed rather than taken from the theme.
                    _commandsList.TryAdd(id,
                                         foCommand = new CommandV1
                                         {
                                             ExternalId = id
                                             ,
                                             Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                             ,
                                             DefaultTransitionExternalId = id
                                             ,
                                             IsActive = true
                                             ,
                                             Name = "Clear State Hit"
                                             ,
                                             Description = "Clear State Hit"
                                             ,
                                             SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                             ,
                                             StatusExternalIds = new List<string>() { "H" }
                                             ,
                                             TransitionExternalIds = new List<string>() { id }
                                             ,
                                             Styling = new Dictionary<StyleFieldV1, string>()
                                             {
                                                 { StyleFieldV1.ForegroundColor, "white" }
                                                 ,
                                                 { StyleFieldV1.BackgroundColor, "green" }
                                             }
                                             ,
                                             CreatedOn = DateTimeOffset.Now
                                             ,
                                             UpdatedAt = DateTimeOffset.Now
                                         }
                    );

                    // The transition's styling matches the command, white on green.
                    _transitionsList.TryAdd(id,
                                            new TransitionV1
                                            {
                                                ExternalId = id
                                                ,
                                                SortOrder = _commandsList.Count
                                                ,
                                                Description = "Clear Status From State Hit"
                                                ,
                                                IsActive = true
                                                ,
                                                NextStatusExternalId = "H"
                                                ,
                                                Styling = new Dictionary<StyleFieldV1, string>()
                                                {
                                                    { StyleFieldV1.ForegroundColor, "white" }
                                                    ,
                                                    { StyleFieldV1.BackgroundColor, "green" }
                                                }
                                                ,
                                                CreatedOn = DateTimeOffset.Now
                                                ,
                                                UpdatedAt = DateTimeOffset.Now
                                            }
                    );
                }

                // Reset Alarm Command
                if (foConfig.AllowResetAlarmYN == "Y")
                {
                    // Offered only from status "K", which also appears in the lists of most fixed
                    // commands, so Reset Alarm is offered alongside them.
                    id = "K:Alarm";
                    // Orange background, fixed.
                    _commandsList.TryAdd(id,
                                         foCommand = new CommandV1
                                         {
                                             ExternalId = id
                                             ,
                                             Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                             ,
                                             DefaultTransitionExternalId = id
                                             ,
                                             IsActive = true
                                             ,
                                             Name = "Reset Alarm"
                                             ,
                                             Description = "Reset Alarm"
                                             ,
                                             SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                             ,
                                             StatusExternalIds = new List<string>() { "K" }
                                             ,
                                             TransitionExternalIds = new List<string>() { id }
                                             ,
                                             Styling = new Dictionary<StyleFieldV1, string>()
                                             {
                                                 { StyleFieldV1.ForegroundColor, "white" }
                                                 ,
                                                 { StyleFieldV1.BackgroundColor, "orange" }
                                             }
                                             ,
                                             CreatedOn = DateTimeOffset.Now
                                             ,
                                             UpdatedAt = DateTimeOffset.Now
                                         }
                    );

                    // Command and transition share the description "Reset Alarm" and the same
                    // orange styling.
                    _transitionsList.TryAdd(id,
                                            new TransitionV1
                                            {
                                                ExternalId = id
                                                ,
                                                SortOrder = _commandsList.Count
                                                ,
                                                Description = "Reset Alarm"
                                                ,
                                                IsActive = true
                                                ,
                                                NextStatusExternalId = "K"
                                                ,
                                                Styling = new Dictionary<StyleFieldV1, string>()
                                                {
                                                    { StyleFieldV1.ForegroundColor, "white" }
                                                    ,
                                                    { StyleFieldV1.BackgroundColor, "orange" }
                                                }
                                                ,
                                                CreatedOn = DateTimeOffset.Now
                                                ,
                                                UpdatedAt = DateTimeOffset.Now
                                            }
                    );
                }

                // Add Gas
                if (foConfig.AllowAddGasYN == "Y")
                {
                    // Offered only from "P", and its transition also sets "P", so using it leaves
                    // the unit on Patrol.
                    id = "G:AddGas";
                    // This is the only command with a foreground other than white: blue on yellow.
                    _commandsList.TryAdd(id,
                                         foCommand = new CommandV1
                                         {
                                             ExternalId = id
                                             ,
                                             Categories = new List<CommandCategoryV1>() { CommandCategoryV1.Dispatch }
                                             ,
                                             DefaultTransitionExternalId = id
                                             ,
                                             IsActive = true
                                             ,
                                             Name = "Add Gas"
                                             ,
                                             Description = "Add Gas"
                                             ,
                                             SortOrder = _commandsList.Count // we want to increase the number not reset it.
                                             ,
                                             StatusExternalIds = new List<string>() { "P" }
                                             ,
                                             TransitionExternalIds = new List<string>() { id }
                                             ,
                                             Styling = new Dictionary<StyleFieldV1, string>()
                                             {
                                                 { StyleFieldV1.ForegroundColor, "blue" }
                                                 ,
                                                 { StyleFieldV1.BackgroundColor, "yellow" }
                                             }
                                             ,
                                             CreatedOn = DateTimeOffset.Now
                                             ,
                                             UpdatedAt = DateTimeOffset.Now
                                         }
                    );

                    // Carries a Fields list with one entry, built by
                    // TransitionFieldExtensions.Field with the key "AddGas", the label "Add
                    // Gas(gal.)", a Double data type and a Select entry type. The remaining
                    // arguments are passed exactly as written. Its styling is white on blue,
                    // unlike the command's blue on yellow.
                    _transitionsList.TryAdd(id,
                                            new TransitionV1
                                            {
                                                ExternalId = id
                                                ,
                                                SortOrder = _commandsList.Count
                                                ,
                                                Description = "Add Gas"
                                                ,
                                                Fields = new List<TransitionFieldV1>
                                                {
                                                    TransitionFieldExtensions.Field("AddGas", "Add Gas(gal.)", FieldDataTypeV1.Double
                                                              ,
                                                              FieldEntryTypeV1.Select
                                                              ,
                                                              1
                                                              ,
                                                              true
                                                              ,
                                                              null
                                                              ,
                                                              null)
                                                }
                                                ,
                                                IsActive = true
                                                ,
                                                NextStatusExternalId = "P"
                                                ,
                                                Styling = new Dictionary<StyleFieldV1, string>()
                                                {
                                                    { StyleFieldV1.ForegroundColor, "white" }
                                                    ,
                                                    { StyleFieldV1.BackgroundColor, "blue" }
                                                }
                                                ,
                                                CreatedOn = DateTimeOffset.Now
                                                ,
                                                UpdatedAt = DateTimeOffset.Now
                                            }
                    );
                }

                // Reached only when no step threw. It is true even if every TryAdd found its key
                // already present and nothing changed.
                returnValue = true;
            }
            catch (Exception ex)
            {
                // The full exception text is logged and not rethrown, and the method returns
                // false. Any commands, transitions or mappings added before the failure stay in
                // the dictionaries, so a retry keeps those earlier entries.
                AddToLog("CreateCommandsByAgency", ex.ToString(), TraceLevel.Error);
            }

            // The success path and the catch both end here. Only the two null-argument checks
            // return earlier.
            return returnValue;
        }
    }
}
