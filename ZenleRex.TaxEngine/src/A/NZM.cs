// NZM, the message enum of the YNM.K build, is the readable TaxEngine.MESSAGES.
global using NZM = global::TaxEngine.MESSAGES;
