namespace LogBook.Core.Domain;

/// <summary>ADIF QSL status letters N / Y / R / Q / I, stored as integers.</summary>
public enum QslStatus { No, Yes, Requested, Queued, Ignore }

/// <summary>Where a confirmation comes from: the paper card, then each online service.</summary>
public enum ConfirmationService { Paper, Lotw, Eqsl, Qrz, ClubLog, HrdLog, HamQth }
