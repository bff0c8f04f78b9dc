namespace WelsaDex.Api
{
	/// <summary>
	/// The numeric values here are part of the published service contract, and clients store and
	/// compare them as integers. Never renumber, reuse or remove a value. C# allows two members to
	/// share a value without any compiler warning, so a collision would go unnoticed. The highest
	/// value assigned is 599, so the next new code should take 600.
	/// </summary>
	[PublicWsdl]
	public enum ErrorCode
	{
		#region Legacy errors

		/// <summary>
		/// Unknown error
		/// </summary>
		Unknown							=   0,

		/// <summary>
		/// No such account exists
		/// </summary>
		AccountNotFound					=   1,
		/// <summary>
		/// Invalid username/password combination
		/// </summary>
		AccountAccessDenied				=   2,
		/// <summary>
		/// This account is disabled for Web Service use
		/// </summary>
		AccountDisabled					=   3,
		/// <summary>
		/// This account has a system lock
		/// </summary>
		AccountLocked					=   4,	// permanent = system lock. can be caused by login failures or required vertification emails not validated

		/// <summary>
		/// The partner does not have access to the API
		/// </summary>
		AccountApiDisabled				=	5,
		/// <summary>
		/// The account does not belong to the organization
		/// </summary>
		AccountCannotImpersonate		=	6,

		/// <summary>
		/// The ticket header is missing
		/// </summary>
		TicketMissing					=   7,
		/// <summary>
		/// The ticket has expired
		/// </summary>
		TicketExpired					=   8,
		/// <summary>
		/// The ticket is disabled
		/// </summary>
		TicketInvalid					=   9,
		/// <summary>
		/// The ticket must be priviledged
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		TicketMustBePrivileged			=  10,

		/// <summary>
		/// The property does not exist
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyNotFound				=  11,
		/// <summary>
		/// The value of the property is invalid
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyValueInvalid			=  12,
		/// <summary>
		/// The specified instance of the property points to a deleted entity
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyReferenceInvalid		=  13,
		/// <summary>
		/// The value of the property points to a deleted entity
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyMustBeSet				=  14,
		/// <summary>
		/// The property must have the value 'self' ($current_ticket_organization_id)
		/// </summary>
		PropertyMustBeSelf				=  15,
		/// <summary>
		/// The property must be equal to the value ($session_user_id)
		/// </summary>
		PropertyMustBeEqual				=  16,
		/// <summary>
		/// The property must be less than the value
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyMustBeLess				=  17,
		/// <summary>
		/// The property must be greater or equal than the value
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyMustBeMore				=  18,
		/// <summary>
		/// The property cannot be searched
		/// </summary>
		PropertyCannotSearch			=  19,
		/// <summary>
		/// The property cannot be used in order by
		/// </summary>
		PropertyCannotOrder				=  20,
		/// <summary>
		/// The property cannot be aggregated
		/// </summary>
		PropertyCannotAggregate			=  21,
		/// <summary>
		/// The property cannot be updated
		/// </summary>
		PropertyCannotUpdate			=  22,
		/// <summary>
		/// The property cannot be changed in this context
		/// </summary>
		PropertyCannotChangeStatus		=  23,
		/// <summary>
		/// The property does not change during this operation
		/// </summary>
		PropertyNoStatusChange			=  24,
		/// <summary>
		/// The property was specified to often within the current scope
		/// </summary>
		PropertyTooMany					=  25,
		/// <summary>
		/// The specified comparison is invalid
		/// </summary>
		ComparisonInvalid				=  26,

		/// <summary>
		/// The entity can't be created
		/// </summary>
		EntityCannotCreate				=  27,
		/// <summary>
		/// The entity can't be deleted
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		EntityCannotDelete				=  28,
		/// <summary>
		/// The entity can't be updated
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		EntityCannotUpdate				=  29,
		/// <summary>
		/// The entity was not found
		/// </summary>
        [ProductError(Products.SalesAutomation)]
		EntityNotFound					=  30,
		/// <summary>
		/// This and the next undocumented codes carry no product attribute. They are available to
		/// every product line, unlike their attributed neighbours.
		/// </summary>
		EntityInstanceInUse				=  31,
		EntityInstanceNotFound			=  32,

		//
		// Dolphin specific
		//

		MigrationTrialUsed				=  33,
		/// <summary>
		/// Explicit values mean regrouping members under another region or comment header never
		/// changes what goes over the wire.
		/// </summary>
		MigrationCannotRepair			=  34,
		LicenseInsufficient				=  35,

		/// <summary>
		/// File not found in request
		/// </summary>
		FileNotFound					= 36,
		
		//
		// Uber specific
		//
		
		PortalUpdated					= 37,
		/// <summary>
		/// Rights problem
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InsufficientRights				= 38,

		/// <summary>
		/// Declaration order follows the number here. Elsewhere it does not, so read the assigned
		/// value rather than the position.
		/// </summary>
		AlreadyRedeemed					= 39,

		/// <summary>
		/// The value 40 sits between the product-specific blocks above and the entity-framework
		/// block below. Any header grouping is descriptive only.
		/// </summary>
		PortalNoEndPoints				= 40,
		CannotUpdateReadOnlyEntity		= 41,

		//
		// Persistent Entity framework
		//

		AccountAlreadyExists			= 42,
		/// <summary>
		/// Codes 43 to 51 form the account verification and membership family. Callers that match
		/// on the enum name, not the number, still depend on these exact values.
		/// </summary>
		AccountEmailVerificationFailed	= 43,
		AccountEmailAlreadyVerified		= 44,
		AccountInvitationVerificationFailed = 45,
		AccountInvitationAlreadyVerified	= 46,
		AccountUnverified				= 47,
		AccountNotMember				= 48,
		AccountAlreadyMember			= 49,
		AccountCannotInviteSelf			= 50,
		AccountLowPasswordComplexity	= 51,

		/// <summary>
		/// This code is distinct from TicketMustBeScopedToWorkgroup (388) and
		/// TicketMustBeScopedToCustomer (509). Each names a different scope check.
		/// </summary>
		TicketMustBindToOrganization	= 52,
		
		/// <summary>
		/// Grouping, slicing and ordering-without-group are separate codes from PropertyCannotOrder
		/// (20) and PropertyCannotAggregate (21). Keep them separate so callers can tell which
		/// clause failed.
		/// </summary>
		PropertyCannotGroup				= 53,
		PropertyCannotSlice				= 54,
		PropertyCannotOrderWithoutGroup = 55,
		EntityRelationshipNotFound		= 56,
		SqlColumnNotFound				= 57,

		/// <summary>
		/// This is not a valid operation on the entity.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		OperationNotSupported			= 58,

		/// <summary>
		/// Response was not returned.
		/// </summary>
		ResponseMissing					= 59,

		#endregion

		#region Socket Exceptions			(60-63)
		/// <summary>
		/// The socket connection is not connected
		/// </summary>
		SocketNotConnected				= 60,
		/// <summary>
		/// The socket is not available for a new connection
		/// </summary>
		SocketNotAvailable				= 61,
		/// <summary>
		/// The socket connection data buffer could not obtain a lock
		/// </summary>
		SocketDataBufferLockTimeout		= 62,
		/// <summary>
		/// The amount of data exceeds the maximum amount of data that can be stored
		/// </summary>
		SocketDataBufferOverflow		= 63,
		#endregion

		#region DNS Exceptions				(64-75)
		/// <summary>
		/// A DNS query could not complete in a timely manner
		/// </summary>
		DnsUnresponsive					= 64,
		/// <summary>
		/// The Dns behavior throttler is set to low and the host is unreachable
		/// </summary>
		DnsInterfaceError				= 65,
		/// <summary>
		/// Invalid hostname address
		/// </summary>
		DnsHostnameError				= 66,
		/// <summary>
		/// The host is on the blacklist
		/// </summary>
		DnsHostBlacklisted				= 67,
		/// <summary>
		/// The specified preference argument is not a valid preference
		/// </summary>
		InvalidPreferenceSpecified		= 68,
		/// <summary>
		/// Cannot find mailservers for the specified domain
		/// </summary>
		CannotResolveMXRecords			= 69,
		/// <summary>
		/// The address family is not supported
		/// </summary>
		InvalidHostNameAddressFamily	= 70,
		/// <summary>
		/// Unable to file provided path
		/// </summary>
		DnsValidationConfigFileDNE		= 71,
		/// <summary>
		/// The requested host was denied negative access
		/// </summary>
		DnsHostNegativeAccess			= 72,
		/// <summary>
		/// An IP bogon was detected
		/// </summary>
		DnsBogonDetected				= 73,
		/// <summary>
		/// Preferences on MX records do no match
		/// </summary>
		MXPreferenceMismatch			= 74,
		/// <summary>
		/// Impossible to resolve MX records for domain
		/// </summary>
		DnsUnableToResolveMXRecords		= 75,
		#endregion

		#region SMTP Exceptions				(76-153)
		/// <summary>
		/// The SMTP client has issued the command in an invalid order
		/// </summary>
		SmtpClientInvalidSequence		= 76,
		/// <summary>
		/// The smtp response does not follow RFC 2821
		/// </summary>
		InvalidSmtpResponse				= 77,
		/// <summary>
		/// The email address
		/// - domain name portion of email address consists of labels longer than 63 characters
		/// - email address exceeds the maximum path length of 256 characters
		/// - or the local part exceeds maximum of 64 characters
		/// </summary>
		InvalidEmailAddress				= 78,
		/// <summary>
		/// The SMTP domain does not follow RFC 2821
		/// </summary>
		InvalidDomain					= 79,
		/// <summary>
		/// The length of the email address path exceeds the limit
		/// </summary>
		EmailAddressPathTooLong			= 80,
		/// <summary>
		/// The length of the domain name exceeds the limit
		/// </summary>
		EmailAddressDomainTooLong		= 81,
		/// <summary>
		/// The length of the local part of the mailbox name exceeds the limit
		/// </summary>
		EmailAddressLocalPartTooLong	= 82,
		/// <summary>
		/// The length of the SMTP command line has exceeded the limit
		/// </summary>
		SmtpCommandLineTooLong			= 83,
		/// <summary>
		/// The reply line has exceeded 512 characters including CRLF
		/// </summary>
		SmtpReplyLineTooLong			= 84,
		/// <summary>
		/// The command line is missing a parameter
		/// </summary>
		SmtpMissingCommandParameter		= 85,
		/// <summary>
		/// The recipient domain name does not exist
		/// </summary>
		RecipientDomainDoesNotExist		= 86,
		/// <summary>
		/// The SMTP server listening port is already registered
		/// </summary>
		SmtpServerPortAlreadyRegistered = 87,
		/// <summary>
		/// The smtp envelope file does not exist
		/// </summary>
		SmtpEnvelopeFileDNE				= 88,
		/// <summary>
		/// The smtp envelope file is invalid
		/// </summary>
		InvalidSmtpEnvelopeFile			= 89,
		/// <summary>
		/// Invalid recipient
		/// </summary>
		InvalidRecipient				= 90,
		/// <summary>
		/// The SMTP Logic Resource Pool has overloaded
		/// </summary>
		SmtpLogicResourcePoolOverload	= 91,
		/// <summary>
		/// The object cache is unavailable
		/// </summary>
		CacheLoadTimeout				= 92,
		/// <summary>
		/// The domain does not exist
		/// </summary>
		DomainDoesNotExist              = 93,
		/// <summary>
		/// The InboundSmtp Server is not defined
		/// </summary>
        InboundSmtpServerNotDefined     = 94,
		/// <summary>
		/// Cannot process monitoring event, the event type did not match any recognized monitoring event
		/// </summary>
		UnexpectedMonitoringEventType	= 95,
		/// <summary>
		/// MX Retrieval Controller could not retrieve the MX value provided
		/// </summary>
		MXRecordUnavailable = 96,
		/// <summary>
		/// Inbound configuration is not set properly
		/// </summary>
		InvalidInboundConfiguration		= 97,
		/// <summary>
		/// The recipient list is empty
		/// </summary>
		RecipientListEmpty				= 98,
		/// <summary>
		/// Multiple write requests detected and ignored
		/// </summary>
		MultipleWriteRequest			= 99,

		/// <summary>
		/// The envelope already exists in the queue
		/// </summary>
		DuplicateEnvelopeInQueue		= 100,

		/// <summary>
		/// The server is requesting authentication
		/// </summary>
		SessionAuthenticationRequired	= 101,
		/// <summary>
		/// The Outbound from domain is invalid
		/// </summary>
		OutboundFromDomainInvalid		= 102,

		/// <summary>
		/// The domain is not verified
		/// </summary>
		DomainNotVerified				= 103,

		/// <summary>
		/// The organization has reached the queueing limit
		/// </summary>
		OrganizationQueueFull			= 104,

		/// <summary>
		/// Too much mail data
		/// </summary>
		TooMuchMailData					= 105,
		/// <summary>
		/// SPF Failure
		/// </summary>
		SPFFailure						= 106,
		/// <summary>
		/// Invalid Html email 
		/// </summary>
		InvalidHtmlInEmail = 107,

		/// <summary>
		/// The inbound smtp server is invalid
		/// </summary>
		InboundSmtpServerInvalid		= 108,
		/// <summary>
		/// The Office365 credentials are invalid
		/// </summary>
		InvalidOffice365Credentials		= 109,
		/// <summary>
		/// The Route53 data center encountered a failure
		/// </summary>
		Route53Failure					= 110,

		/// <summary>
		/// The Email quota has been exceeded
		/// </summary>
		EmailQuotaExceeded		= 111,
		/// <summary>
		/// Exception encountered while creating Activation Context
		/// </summary>
		CannotCreateActivationContext	= 112,
		/// <summary>
		/// The task timed-out
		/// </summary>
		TaskTimeout						= 113,
		/// <summary>
		/// The Activation Context is in an invalid state
		/// </summary>
		InvalidActivationContextState	= 114,

		/// <summary>
		/// The Dns modification failed
		/// </summary>
		DnsModificationFailure			= 115,
		/// <summary>
		/// The Outbound FROM: domain is not Authorized
		/// </summary>
		OutboundFromDomainNotAuthorized = 116,

		/// <summary>
		/// Encryption error
		/// </summary>
		ClientEncryptionFailure			= 117,

		/// <summary>
		/// The network connection is unavailable due to loss of physical connection.
		/// </summary>
		NetworkUnavailable				= 118,
		/// <summary>
		/// Invalid or Missing a parameter in the task attempted to kick off Provisioning.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InvalidOrMissingParameter		= 119,
		/// <summary>
		/// Unable to determine activity task execution grouping
		/// </summary>
		InvalidTaskGrouping             = 120,
		/// <summary>
		/// Invalid GoDaddy credentials provided for use with domain records, no domains present, failed to authenticate against their reseller interface with the supplied credentials.
		/// </summary>
		InvalidDnsCredentials           = 121,

		/// <summary>
		/// Credit Card Transaction Failure
		/// </summary>
		CreditCardTransactionFailure	= 122,

		/// <summary>
		/// Mailbox Migration Failed
		/// </summary>
		MailboxMigrationFailure			= 123,

		/// <summary>
		/// Refund amount exceeds total charged
		/// </summary>
		RefundAmountExceedsTotalCharged	= 124,

		/// <summary>
		/// MigrationWiz API Failure
		/// </summary>
		MigrationWizApiCallFailure		= 125,
		/// <summary>
		/// MigrationWiz Responded with Failure
		/// </summary>
		MigrationWizFailureResponse		= 126,

		/// <summary>
		/// Error parsing email
		/// </summary>
		EmailParsingError = 127,

		/// <summary>
		/// DNS configuration credentials not provided
		/// </summary>
		DnsCredentialsNotProvided       = 128,

		/// <summary>
		/// Domain validation failed
		/// </summary>
		DomainValidationFailure         = 129,

		/// <summary>
		/// Cannot create Office 365 tenant account.
		/// </summary>
		O365TenantAccountCreationFailure = 130,

		/// <summary>
		/// O365 Api error occurred while attempting to add the domain to the office 365 tenant account.
		/// </summary>
		O365DomainAdditionFailure		= 131,
		/// <summary>
		/// Cannot impersonate service account
		/// </summary>
		O365ImpersonationFailure		= 132,
		/// <summary>
		/// Cannot verify the existence of the domain in Microsoft office365 account.
		/// </summary>
		O365DomainVerificationFailure	= 133,
		/// <summary>
		/// Failed to provision Office 365 tenant account with an account using credentials supplied by the user.
		/// </summary>
		O365UserAccountProvisioningFailure = 134,
		/// <summary>
		/// O365 Api error occurred while attempting to confirm the ownership of the domain.
		/// </summary>
		O365DomainConfirmationFailure	= 135,
		/// <summary>
		/// O365 Api error occurred while attempting to assign custom domain
		///  to the Office 365 tenant account for users and groups.
		/// </summary>
		O365DomainAssignmentFailure		= 136,
		/// <summary>
		/// O365 Api error occurred while attempting to assign domain
		/// to the Office 365 tenant account for users and groups..
		/// </summary>
		O365DomainIntentAssignmentFailure=137,

		/// <summary>
		/// PowerShell command failed
		/// </summary>
		PowerShell						= 138,

		/// <summary>
		/// WADOR service failure.
		/// </summary>
		WadorServiceFailure				= 139,

		/// <summary>
		/// Unable to connect to the source with the supplied credentials
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InvalidSourceCredentials		= 140,

		/// <summary>
		/// Failed to retrieve the CutoverMX value from the target email server.
		/// </summary>
		RetrieveCutoverMXRecordFailure	= 141,
		/// <summary>
		/// Failed at finalize Office 365 deployment.
		/// </summary>
		O365FinalizationFailure			= 142,

		/// <summary>
		/// Interruption Validation Timeout
		/// </summary>
		InterruptionValidationTimeout	= 143,

		/// <summary>
		/// Recurring Credit Card Transaction Failure
		/// </summary>
		RecurringCreditCardTransactionFailure = 144,

		/// <summary>
		/// Failure to start the Powershell executor
		/// </summary>
		PowerShellExecutorStartupFailure = 145,

		/// <summary>
		/// O365 failed to finalize due to incorrect license(s) assignment(s).
		/// </summary>
		O365LicenseMismatch = 146,
		/// <summary>
		/// License(s) are missing for verification.
		/// </summary>
		O365MissingLicense = 147,
		/// <summary>
		/// Cannot find domain on microsoft linked to the domain.
		/// </summary>
		O365CannotFindOnMicrosoftDomain	= 148,
		/// <summary>
		/// Cannot provison a mailbox database in AWS.
		/// </summary>
		AwsDatabaseProvisionFailure		= 149,
		/// <summary>
		/// Exchange web services not responding.
		/// </summary>
		ExchangeWebServicesNotReady		= 150,
		/// <summary>
		/// Cannot create impersonation in the specified endpoint.
		/// </summary>
		O365IncompatibleWithImpersonation	= 151,
		/// <summary>
		/// The organization is blacklisted.
		/// </summary>
		OrganizationBlacklisted = 152,
		/// <summary>
		/// To verify provisioning of the domain, all user(s) or test user's mailbox needs to be license before verification.
		/// </summary>
		O365LicenseVerificationFailure = 153,
#endregion

		#region DTO Errors				(154-160)
		/// <summary>
		/// The command line is empty
		/// </summary>
		SmtpCommandLineEmpty		= 154,

		/// <summary>
		/// No connectors were found for the specified connector Id.
		/// </summary>
		ConnectorNotFound = 155,

		/// <summary>
		/// The connector invocation to detect a given DTO failed.
		/// </summary>
		ItemAutoDetection = 156,

		/// <summary>
		/// The DTO could not be created in the provider backend.
		/// </summary>
		AutoDetectedItemCreation = 157,
		/// <summary>
		/// The DTO data format was not as expected by the destination connector
		/// </summary>
		InvalidDataFormat = 158,
		/// <summary>
		/// The SQL query returned null.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		SqlQueryExecutionFailure = 159,
		/// <summary>
		/// The retrieved entities are from a mixed customer database.
		/// </summary>
		MixedDatabaseEntities = 160,
		#endregion

		#region File Upload Manager		(161)
		/// <summary>
		/// File Upload Manager is being overloaded
		/// </summary>
		UploadManagerOverloaded = 161,
		#endregion

		/// <summary>
		/// This value sits outside any region, between the File Upload Manager block (161) and the
		/// Campaign block (164-170).
		/// </summary>
		AccountMustBelongToOrganization	= 162,

		/// <summary>
		/// Account membership that were passed in the send email request were not valid.
		/// </summary>
		InvalidOrganizationMembership	= 163,

		#region Campaign errors			(164-170)
		/// <summary>
		/// The campaign state was invalid
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InvalidCampaignState			= 164,
		/// <summary>
		/// The campaign contains no leads
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		EmptyCampaign					= 165,
		/// <summary>
		/// The campaign assignee account could not be found
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CampaignAssigneeNotFound		= 166,
		/// <summary>
		/// The entity was used in an active campaign
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		EntityUsedInActiveCampaign		= 167,
		/// <summary>
		/// The ExcussFile object contains no valid dialog
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		DialogNotFound					= 168,
		/// <summary>
		/// The source does not contain headers
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		SourceMustHaveHeaders			= 169,
		/// <summary>
		/// The organization's lead quota is exceeded
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		LeadQuotaExceeded				= 170,
		#endregion
		/// <summary>
		/// A single instance of each role must be specified
		/// </summary>
		RoleMustBeUnique				= 171,

		#region Date errors
		/// <summary>
		/// Here the product attribute comes first and there is no summary. The attribute is
		/// independent of the doc comment.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		EndDateCannotBeBeforeStartDate = 172,
		#endregion
		#region CSV file errors
		/// <summary>
		/// The csv headers contains duplicate values
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		DuplicateHeadersInCsvFile	   = 173,
		#endregion

		/// <summary>
		/// The value does not respect the category format
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		PropertyMustRespectCategoryFormat	= 174,

		/// <summary>
		/// From here on, most Sales Automation codes carry the attribute without a first argument.
		/// Some pass false as the first argument. That argument is the only difference between the
		/// two forms.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NoPreviousScript				= 175,

		/// <summary>
		/// This code passes false as the first argument to ProductError, unlike the default form on
		/// its neighbours. Keep the argument when moving or copying this member.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		ScriptIsNotCurrent				= 176,

		[ProductError(Products.SalesAutomation)]
		MissingDataSources				= 177,

		[ProductError(Products.SalesAutomation)]
		DataSourceNotValidated			= 178,

		/// <summary>
		/// This code uses the false form of ProductError, like ScriptIsNotCurrent (176).
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		InconsistentEntity				= 179,

		[ProductError(Products.SalesAutomation)]
		InvalidDataSetState				= 180,

		[ProductError(Products.SalesAutomation)]
		SuccessiveScriptGrouping        = 181,

		[ProductError(Products.SalesAutomation)]
		FieldlessDataSet				= 182,

		[ProductError(Products.SalesAutomation)]
		CampaignWithoutValidDataSet		= 183,

		/// <summary>
		/// This code uses the false form of ProductError.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		DataSetLimitExceeded			= 184,

		/// <summary>
		/// This code uses the false form of ProductError.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		OrganizationLimitExceeded		= 185,

		[ProductError(Products.SalesAutomation)]
		DataSetCreationFailure			= 186,

		/// <summary>
		/// This code uses the false form of ProductError.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		OrganizationPropertyDeserializeError = 187,

		/// <summary>
		/// This code uses the false form of ProductError.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		OrganizationLeadQuotaNotFound	= 188,

		[ProductError(Products.SalesAutomation)]
		PrimaryDataSourceAlreadyExists	= 189,

		[ProductError(Products.SalesAutomation)]
		MissingPrimaryDataSource		= 190,

		[ProductError(Products.SalesAutomation)]
		MissingDomainField				= 191,

		[ProductError(Products.SalesAutomation)]
		MissingActivity					= 192,

		#region csv file
		/// <summary>
		/// The "csv file" region holds only this member. Other CSV codes appear under separate
		/// regions at 173, 222 and 245.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InvalidActivityType				= 193,
		#endregion

		/// <summary>
		/// The CSV file being used by another DataSource cannot be updated
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InUseCsvFileCannotBeUpdated		= 194,

		[ProductError(Products.SalesAutomation)]
		FieldLessDataSource				= 195,

		[ProductError(Products.SalesAutomation)]
		InvalidDateKind					= 196,

		[ProductError(Products.SalesAutomation)]
		InvalidScriptType				= 197,

		[ProductError(Products.SalesAutomation)]
		DataSourceWithoutDataSet		= 198,

		[ProductError(Products.SalesAutomation)]
		InvalidDataSourceType			= 199,

		[ProductError(Products.SalesAutomation)]
		MissingDataSourceCsvPath		= 200,

		[ProductError(Products.SalesAutomation)]
		DataSetFilterBelongsToBothCampaignAndDataSet = 201,

		#region LeadQuota
		/// <summary>
		/// An update was attempted without an existing LeadQuota
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		UnexistingLeadQuota				= 202,
		/// <summary>
		/// A LeadQuota was created with an invalid number format
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		MalformedLeadQuota				= 203,
		#endregion
		#region CallOutcomeType
		/// <summary>
		/// This region holds a single member.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InvalidCallOutcomeType = 204,
		#endregion

		[ProductError(Products.SalesAutomation)]
		InvalidDataSetFilter			= 205,

		[ProductError(Products.SalesAutomation)]
		MissingUnavailableCallOutcome	= 206,

		[ProductError(Products.SalesAutomation)]
		EntityUsedInAvailableCampaign	= 207,

		[ProductError(Products.SalesAutomation)]
		CannotInvalidateDialog			= 208,
		/// <summary>
		/// The data source is a secondary one and there are no filters associated with it
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		SecondarySourceWithoutFilter	= 209,

		/// <summary>
		/// The Lead Quota could not be updated in the sales automation service.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		LeadQuotaUpdateFailed           = 210,

		/// <summary>
		/// The the Lead Quota could not be refunded after a partial recycle process.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		LeadQuotaRefundFailed			= 211,

		/// <summary>
		/// This code uses the false form of ProductError.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		DataSetStuckInQueue				= 212,

		/// <summary>
		/// This code uses the false form of ProductError.
		/// </summary>
		[ProductError(false, Products.SalesAutomation)]
		DataSourceMustNotBelongToMultipleDataSets = 213,

        /// <summary>
        /// This member and the next are indented with spaces rather than tabs. That is whitespace
        /// only and has no effect on the value.
        /// </summary>
        [ProductError(Products.SalesAutomation)]
        InsightAccessDenied = 214,
		#region DataSet errors
        [ProductError(Products.SalesAutomation)]
        DuplicateFieldsInDataSet			= 215,
		#endregion
		#region Source Validation
		[ProductError(Products.SalesAutomation)]
		SourceValueMustBeSet = 216,

		[ProductError(Products.SalesAutomation)]
		SourceValueMustMatchCategory = 217,

		[ProductError(Products.SalesAutomation)]
		SourceValidationMaxErrorCountReached = 218,

		[ProductError(Products.SalesAutomation)]
		SourceHeaderMustMatchOriginalHeader = 219,

		[ProductError(Products.SalesAutomation)]
		SourceHeaderMustExistInOriginalFile = 220,

		[ProductError(Products.SalesAutomation)]
		SourceMustHaveBody = 221,
		#endregion

		#region CSV file errors
		/// <summary>
		/// This is a catch-all code for CSV problems. More specific CSV codes are 173, 194, 200 and
		/// 245.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CsvUnknown = 222,
		#endregion


		#region CRM View
		[ProductError(Products.SalesAutomation)]
		CrmViewColumnNotFound = 223,
		#endregion

		#region DC.xml files
			/// <summary>
			/// The account has not credentials to access the cloud.
			/// </summary>
			AzureLocationAccountIssue = 224,
			/// <summary>
			/// No mapping can be found from the input parameters.
			/// </summary>
			AzureLocationCannotBeMapped = 225,
			/// <summary>
			/// The Azure Service was not able to return a connection.
			/// </summary>
			AzureLocationAzureIssue = 226,
			/// <summary>
			/// The Azure Subscription has no Azure configuration.
			/// </summary>
			AzureLocationNotAzureConfiguration = 227,
		#endregion

		#region CRM Connection
		/// <summary>
		/// This is the only member in the CRM Connection region.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CrmConnectionFailure = 228,
		#endregion

		[ProductError(Products.SalesAutomation)]
		OrganizationLeadQuotaUpdateFailure = 229,

		[ProductError(Products.SalesAutomation)]
		MissingOrganizationSalt = 230,

		/// <summary>
		/// Cannot load the from plugin_data/plugin_data/DC.xml
		/// </summary>
		AzureDataCenternXmlCannotBeLoaded = 231,
		#region DataSet transition process errors
		[ProductError(Products.SalesAutomation)]
		EmptyDataSetActivation = 232,
		/// <summary>
		/// The actual lead count does not match the expected on the archived page
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InconsistentLeadCount = 233,

		#endregion

		[ProductError(Products.SalesAutomation)]
		LeadLimitUpdateNotAllowed		= 234,
		/// <summary>
		/// This error will be applied to various exceptions occurring within the WorkerTaskCreateDataSet overloads. The message of the exception is stored in the LogEntry.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		UnknownTaskError				= 235,
		#region license for feature user errors
		/// <summary>
		/// A licence Debit request failed because a legacy license manager debited the same user for a license
		/// </summary>
		LicenseForFeatureUserAlreadyDebited = 236,
		#endregion
		#region
		/// <summary>
		/// The Data Set is empty, therefore the operation cannot be completed
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		EmptyDataSet					= 237,
		#endregion
		#region Integration logging
		/// <summary>
		/// Payload exceeds the column limit
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		InvalidProcessingLogErrorData	= 238,

		[ProductError(Products.SalesAutomation)]
		MissingDataSet					= 239,
		[ProductError(Products.SalesAutomation)]
		MissingCampaign					= 240,
		[ProductError(Products.SalesAutomation)]
		MissingCallOutcome				= 241,
		#endregion

		/// <summary>
		/// The XML payload size cannot be assessed.
		/// </summary>
		CannotAssessSize				= 242,

		/// <summary>
		/// The license key isn't valid for the features specified in it
		/// </summary>
		LicenseKeyDoesNotMatchLicensePack = 243,

		/// <summary>
		/// The license server token bucket could not fulfill the request
		/// </summary>
		RateLimitExceeded				= 244,

		#region csv layer specific
		[ProductError(Products.SalesAutomation)]
		CannotSaveCsvFile				= 245,
		#endregion

		/// <summary>
		/// A license server manger tried to convert a Payload using a plugin with 
		/// missing FeatureDefinitions.
		/// </summary>
		LicensePackDoesNotContainFeature = 246,

		/// <summary>
		/// The requester is an organization admin trying to modify membership access roles
		/// </summary>
		AccountCannotModifyOwnRoles				= 247,

		#region campaign Join errors
		[ProductError(Products.SalesAutomation)]
		JoinQuotaExceeded = 248,
		#endregion

		#region exchange wiz errors
		/// <summary>
		/// This is the only member here attributed to Products.Activation instead of
		/// Products.SalesAutomation.
		/// </summary>
		[ProductError(Products.Activation)]
		ExchangeSourceAdminNotEnoughPermissions = 249,
		#endregion

		#region Credentials
		/// <summary>
		/// The credential being updated is already being used by a Data Source
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CredentialsUsedByADataSource = 250,

		/// <summary>
		/// The credential type and type of datasource to be updated don't match
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		WrongCredentialsSourceType = 251,
		#endregion
		#region Credential retrieval
		/// <summary>
		/// Missing parameter: authorizationSignIn
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		MissingSalesForceToken = 252,
		/// <summary>
		/// CSEU respond with failure to the request to obtain the credentials.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CredentialRetrievalFailure = 253,
		#endregion
		#region SalesForce deployment issues
		/// <summary>
		/// The components are not being deployed thru salesforce
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		SalesForceComponentDeploymentFailure = 254,
		#endregion
		#region Integration with external applications
		/// <summary>
		/// The something bad happened when connecting to a external application.
		/// </summary>
		IntegrationFailure = 255,
		#endregion

		#region Dialog specific errors
		[ProductError(Products.SalesAutomation)]
		NumberOfRetriesExceeded			= 256,

		[ProductError(Products.SalesAutomation)]
		InvalidDialogXml				= 257,

		[ProductError(Products.SalesAutomation)]
		InvalidNumberOfDialogsInXml		= 258,

		[ProductError(Products.SalesAutomation)]
		DuplicateIdInDialogXml			= 259,

		[ProductError(Products.SalesAutomation)]
		ScriptDoesNotMatchDialogInXml	= 260,
		#endregion

		/// <summary>
		/// This code has no product attribute, so it is shared across product lines.
		/// </summary>
		InvalidTicketScope				= 261,

		#region error for WadorApi
		/// <summary>
		/// The dataset being synchronized does not have exactly one external Crm source
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CannotSynchronizeNonCrmDataSet	= 262,
		/// <summary>
		/// There is more than one data source in the dataset
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CannotSynchronizeDataSetWithSecondarySources = 263,
		/// <summary>
		/// The dataset has not been completely validated or is in an invalid state to be synchonized
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		CanOnlySynchronizeAvailableDataSets = 264,
		#endregion

		/// <summary>
		/// Tried to remove invitation of someone at a different organization
		/// </summary>
		CannotCancelInvitation				= 265,
		/// <summary>
		/// Account tried to remove its own access
		/// </summary>
		CannotRemoveSelfAccess				= 266,
		#region Org Permission errors
		[ProductError(Products.SalesAutomation)]
		MissingCrmPrivilege = 267,
		#endregion
		
		
		/// <summary>
		/// The undocumented run from 268 to 288 carries no product attributes, except 281 and 282
		/// inside the ExcussServiceApi region.
		/// </summary>
		InvalidEndpointType				= 268,

		NoActionToExecute				= 269,

		ActionNotAvailable				= 270,

		ActionExecutionFailed			= 271,

		TaskRunFailed					= 272,

		TaskInstantiationFailed			= 273,

		OfferingDeploymentFailed		= 274,

		CannotSendEmail					= 275,

		NoDeviceFound					= 276,

		Office365LicenceIncompatibleWithLitigationHold = 277,

		CannotRestoreEnoughLicenses		= 278,

		AssessmentIsStartedOrCompleted	= 279,

		LicenseAllocationMismatch		= 280,

		#region ExcussServiceApi
		[ProductError(Products.SalesAutomation)]
		DialogDuplicationFailure		= 281,

		[ProductError(Products.SalesAutomation)]
		InconsistentDialog				= 282,
		#endregion

		UnsupportedImageFormat			= 283,

		FileSizeExceedLimit				= 284,

		PowerShellThrottling			= 285,

		GroupNotFound			= 286,

		InvalidTaskInstanceState        = 287,

		EndpointValidationFailure = 288,


		#region similar to BuilderNode
		/// <summary>
		/// A conversation should have exactly one ScriptElement with both next elements unset.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NoScriptElementEndsTheConversation		= 289,
		/// <summary>
		/// The FirstScriptElement TransientEntity on a Conversation has not been set.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NoFirstScriptElementAssociatedWithConversation = 290,
		/// <summary>
		/// The FirstScriptElement TransientEntity on a Conversation has been set to an inexistant ScriptElement.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		FirstScriptElementDoesNotExist					= 291,

		/// <summary>
		/// One of the ScriptElements being saved is not used in the conversation
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptElementNotUsedInConversation				= 292,

		/// <summary>
		/// One of the ScriptElements being saved is not complete
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptElementIsNotComplete						= 293,

		/// <summary>
		/// No CallOutcome TransientEntities are associatedwith this conversation
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NoCallOutcomeAssociatedWithConversation			= 294,

		/// <summary>
		/// No CallOutcome associated with the conversation has a type other than ScheduleCallback
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NoCallOutcomeAssociatedWithConversationToScheduleCallback	= 295,

		/// <summary>
		/// No CallOutcome associated with the conversation has a type ScheduleCallback
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NoCallOutcomeAssociatedWithConversationOtherThanToScheduleCallback = 296,

		/// <summary>
		/// The ScriptElement.Title cannot be an empty string
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptTitleIsRequired					= 297,

		/// <summary>
		/// The ScriptElement.Text cannot be an empty string
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptTextIsRequired					= 298,

		/// <summary>
		/// The NextScriptElement TransientEntity is set on a ScriptElement but 
		/// the referenced ScriptElement could not be found in the database.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NextScriptElementDoesNotExist	= 299,

		/// <summary>
		/// The ScriptElement does not have an Answer
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptElementHasNoAnswers				= 300,

		/// <summary>
		/// The ScriptAnswer cannot have a Text set to an empty string.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptAnswerIsRequired					= 301,

		/// <summary>
		/// The ScriptAnswer does not have a NextScriptElement
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		NextScriptElementIsRequired				= 302,

		/// <summary>
		/// The ChoiceScriptElement does not have any alternatives
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ChoiceScriptElementAtLeastOneAlternative = 303,

		/// <summary>
		/// The ChoiceScriptElement has only one alternative
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ChoiceScriptElementAtLeastTwoAlternatives = 304,

		/// <summary>
		/// The ScriptElement is already contained within another ChoiceScriptElement
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptElementIsPartOfAnotherChoiceScriptElement = 305,

		/// <summary>
		/// The conversation contains a potential loop
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptElementCreatesLoopInConversation	= 306,

		/// <summary>
		/// The NextScriptElement TransientEntity is set on a ScriptAnswer but 
		/// the referenced ScriptElement could not be found in the database.
		/// </summary>
		[ProductError(Products.SalesAutomation)]
		ScriptAnswerCreatesLoopInConversation	= 307,
		#endregion


		/// <summary>
		/// Codes from 308 to 358 carry no product attribute.
		/// </summary>
		DeploymentAlreadyScheduled		= 308,

		AzureStorageConnectionFailure	= 309,

		InvalidCustomerId				= 310,
		InvalidEndpointId				= 311,
		AzureExceptionAccessingEndpoint	= 312,
		/// <summary>
		/// This is the inverse of TicketMustBePrivileged (10). Both codes are needed because each
		/// reports a different direction of the same check.
		/// </summary>
		TicketMustNotBePrivileged		= 313,

		EmailAddressAlreadyUsed			= 314,

		InvalidInstanceAssignment		= 315,

		/// <summary>
		/// This code is returned to callers, so its meaning must stay stable across client
		/// releases.
		/// </summary>
		ClientAPIVersionTooLow			= 316,

		ReferenceIdAndTypeInconsistent	= 317,
		AtLeastOneFieldSet				= 318,

		InvalidTimeInterval				= 319,

		InvalidFeedGrouping				= 320,

		/// <summary>
		/// Codes 321 to 323 report patch-request failures: a path that was not found, a failed test
		/// operation, and a malformed specification.
		/// </summary>
		PatchPathNotFound				= 321,
		PatchTestFailed					= 322,
		InvalidPatchSpecification		= 323,
		InvalidOfferingToTaskDependency = 324,
		ServerCannotMakeUpdate			= 325,

		NoGroupingsProvided				= 326,
		NoActionHandlerProvided			= 327,

		NoDTOProvided					= 328,

		ExceedMaxExecutionCount			= 329,

		JobReachesTerminalState			= 330,

		ClientInstanceUpdateDenied		= 331,

		/// <summary>
		/// The tag already exists
		/// </summary>
		TagAlreadyExists				= 332,

		FeedTargetSettingInconsistent	= 333,

		InvalidTaskInstanceExecutionOrder = 334,
		O365UserNotFound = 335,

		InvalidTaskInstanceId			= 336,
		MSPCMetadataIdMissing			= 337,
		InvalidEntityReferenceType      = 338,

		FeedAlertSettingAlreadyExists   = 339,
		FeedAlertSettingPriorityNotSet  = 340,
		
		/// <summary>
		/// user's email domain and the user feed name's domain does not match.
		/// system user can only create alert for its own email domain name.
		/// </summary>
		MismatchedFeedAlertEmailDomainAndSystemUserEmailDomain = 341,

		FeedAlertEventSettingMustHaveDailyFrequency = 342,
		/// <summary>
		/// This error will be thrown when the retry count is less than 0.
		/// </summary>
		InvalidRetryCount = 343,

		/// <summary>
		/// This error will be thrown when the task script is not found when retrieving the task script.
		/// </summary>
		TaskScriptNotFound = 344,

		/// <summary>
		/// This error will be thrown when the system users trys to deploy the script that has not been validated.
		/// </summary>
		PowerShellScriptNotValidated = 345,

		/// <summary>
		/// Is thrown when a call to AEF fails because an activity was used that was not defined in the workflow.
		/// </summary>
		ActivityNotDefinedInWorkflow = 346,

		/// <summary>
		/// Cannot set password for new created Microsoft Office365 account.
		/// </summary>
		O365PasswordSetFailure = 347,

		/// <summary>
		/// Customer does not own the Microsoft Office365 endpoint
		/// </summary>
		CustomerDoesNotOwnEndpoint = 348,

		/// <summary>
		/// multiple entities are equal in memory cache 
		/// </summary>
		EntityDuplicated = 349,

		/// <summary>
		/// No Connectors with the specified ID.
		/// </summary>
		ConnectorIdNotFound = 350,

		/// <summary>
		/// Mailboxes in DTO could not be found.
		/// </summary>
		MailboxesNotFound = 351,

		/// <summary>
		/// The connector policy with the identifier does not exist in the connector.
		/// </summary>
		FindRequestTypeNotFound = 352,

		/// <summary>
		/// The service type with the identifier does not exist in the backend control service.
		/// </summary>
		ServiceTypeNotFound = 353,

		/// <summary>
		/// The DTO type with the identifier does not exist in the backend control service.
		/// </summary>
		DtoTypeNotFound = 354,

		/// <summary>
		/// The state transition decision is inconsistent with the configuration.
		/// </summary>
		InvalidWorkflowDecisionTransition = 355,

		/// <summary>
		/// Cannot mix different service types
		/// </summary>
		InvitationsMustAllHaveSameServiceType = 356,

		/// <summary>
		/// Calculated aggregates should never again be referenced by ExpressionProperty. Use ExpressionAggregateProperty and there's no need to call GroupBy.
		/// </summary>
		PropertyExpressionWithoutGroup = 357,

		/// <summary>
		/// An agent pertaining to an organization is not the member of the team taken to be assigned to.
		/// </summary>
		AssignedAgentDoesNotBelongToAssignedTeam		= 358,
		/// <summary>
		/// The CyberSource codes 359 to 366 and 403 split card-payment failures by cause. Code 365
		/// is the residual case and 366 covers system failure.
		/// </summary>
		CyberSourceMissingField				= 359,
		CyberSourceInvalidData				= 360,
		CyberSourceTimeout					= 361,
		CyberSourceCardExpired				= 362,
		CyberSourceCardRefused				= 363,
		CyberSourceInvalidAddress			= 364,
		CyberSourceOtherError				= 365,
		CyberSourceSystemFailure			= 366,
		CannotUseDeactivatedEntity			= 367,
		UnsupportedCurrencyCode				= 368,
		DifferentExchangeRateId				= 369,
		CannotDeleteEntityWithActiveSubscription = 370,
		CannotDeleteEntityWithTrialSubscription = 371,
		AccountDoesNotHaveRightToConsumeLicenses = 372,
		CurrencyDifferentFromWorkgroup		= 373,
		OnTheFlyLicenseNumberOverThreshold	= 374,
		/// <summary>
		/// Codes 375 and 376 describe distinct-retrieve rules: the ORDER BY columns must be
		/// selected, and the id column must be included.
		/// </summary>
		OrderByNotInSelectColumnWhenDistinctIsSpecified = 375,
		SpecifiedColumnsShouldIncludeIdColumnInDistinctRetrieveRequest = 376,
		SubscriptionAlreadyExistForEntity	= 377,
		RequestMissing						= 378,
		NoUserWithoutSubscription			= 379,
		AlreadyHavingPurchaseRole			= 380,
		InvalidDateRange					= 381,
		InvalidColumnSorting				= 382,
		InvalidColumnName					= 383,
		InvalidInstanceId					= 384,
		CannotCreateOfferingTemplate		= 385,
		ConflictingAccessibility			= 386,
		IncorrectNumberOfDTOsSpecified	    = 387,
		TicketMustBeScopedToWorkgroup		= 388,
		ServiceMustBeAuthenticated			= 389,
		ServiceMustBeUnauthenticated		= 390,
		MigrationStrategyInvalidStep		= 391,
		MigrationStrategyNotFound			= 392,
		CannotDeleteCustomerEndUserWithAssociatedMailbox = 393,
		NotEnoughPermissions				= 394,
		MustHaveWorkgroupOrganizationMembership = 395,
		SubscriptionCreationWorkflowAlreadyRunning = 396,
		InvalidUsPostalAddress				= 397,
		MigrationVerificationTaskFailed		= 398,
		MigrationServiceTaskFailed			= 399,
		MigrationInvalidEndpoint			= 400,
		EndpointNotUseAdministrativeCredentials = 401,
		EndpointMappingNotFound				= 402,
		CyberSourceBillingAddressMismatch   = 403,
		AccountDoesNotHaveRightToPurchase   = 404,
		ServiceHeaderValidationFailed		= 405,
		EnumPropertyInvalidValue			= 406,
		CannotCreateCouponForLicensePackOwner = 407,
		CannotRevokeSubscription			= 408,

		/// <summary>
		/// No member uses the value 413. Do not assign it later, because older clients may already
		/// treat it as unknown.
		/// </summary>
		InvalidTransactionType				= 409,
		

		#region Feed subscription
		/// <summary>
		/// the State or Status field of Feed Subscription is not correct, for instance, 'running' in Status is matched by different States
		/// </summary>
		InvalidFeedStateStatus				= 410,
		#endregion

		/// <summary>
		/// to compose an EntityReference, reference type for a given Type was not found in the collection
		/// </summary>
		EntityCannotBeResolved				= 411,
		/// <summary>
		/// to add a resolver, type that has been already registered
		/// </summary>
		EntityResolverAlreadyRegistered		= 412,

		/// <summary>
		/// Virtual machine type not availble in the specified data center
		/// </summary>
		VMSkusNotAvailableForRegion			= 414,
		/// <summary>
		/// None of the randomly selcted sku is available in the specified data center
		/// </summary>
		VMSuggestedSkuNotAvailable			= 415,
		/// <summary>
		/// Service did not manage to register the referenced dtc resource manager
		/// </summary>
		DistributedTransactionsNotSupported = 416,
		/// <summary>
		/// The values 421 and 422 are unassigned. The next member jumps from 420 to 423.
		/// </summary>
		PaymentProfileNotSet                = 417,
		/// <summary>
		/// This payment profile is not eligible to use net terms in the current checkout
		/// </summary>
		NotEligibleForNetTerms				= 418,
		InvalidFilterTypeForEntity			= 419,
		UserMustMatchTicket					= 420,
		/// <summary>
		/// This takes 423. The gap before it must stay unused for the same reason as 413.
		/// </summary>
		TicketObsolete						= 423,
		FileSizeBelowLimit					= 424,

		AssetUploadFailure                  = 425,

		DelegateLoginFailure                = 426,

		UnexpectedZendeskError              = 427,

		UnauthorizedAccessSupportTickets    = 428,

		NotFoundZendeskError                = 429,

		InvalidXmlFileForServiceImport      = 430,

		DeserializationForOfferingImportFailed  = 431,

		TooManyZipFilesInImportPackage          = 432,

		EntityCountInImportXmlExceededLimits  = 433,

		ImportFileSizeExceedLimit   = 434,

		InvalidAssetId              = 435,

		AssetDoesNotExist           = 436,

		DuplicateExtendedPropertyDefinition = 437,

		ContainerExecutionFailure = 438,

		OfferingMetadataNotFound	= 439,

		FailedToUploadOfferingResourceFile	= 440,

		FailedToDownloadOfferingResourceFile = 441,
		
		// This error is thrown under two circumstances:
		// - When the user is trying to update/access a feature that is not available in the current
		// offering plan workgroup edition 
		// - When the user is trying to update/access a feature that is not available in any of 
		// the earlier offering plan workgroup editions
		FeatureNotAvailableInCurrentWorkgroupPlan	= 442,

		InvalidFileStream	= 443,

		FileStreamTooLarge	= 444,

		InvalidType			= 445,

		/// <summary>
		/// This error indicates that the customer tried to create/update a task with error.
		/// </summary>
		DuplicateTaskVariableName			= 446,

		/// <summary>
		/// This error indicates that the variable of an automation task is not valid.
		/// </summary>
		InvalidTaskVariable					= 447,
		
		/// <summary>
		/// The input task variable of a task 
		/// is not defined as one of the variable's input.
		/// </summary>
		InputAndOutputVariableNotDefined	= 463,

		/// <summary>
		/// InputAndOutputVariableNotDefined (463) is declared just above this member, out of
		/// numeric order. Value 448 continues the sequence from 447.
		/// </summary>
		CannotConvertTaskTypeToAutomation	= 448,

		DuplicatedReferenceIdForOfferingMetadataToTaskMetadata	= 449,
		DuplicatedReferenceIdForTaskMetadata					= 450,
		InvalidOfferingMetadataToTaskMetadataReferenceId		= 451,
		InvalidTaskMetadataReferenceId							= 452,
		InvalidOfferingMetadataKeyname							= 453,
		InvalidTaskMetadataKeyname								= 454,
		DuplicatedTaskMetadataKeyname							= 455,
		NotAllTaskMetadataAreReferenced							= 456,

		/// <summary>
		/// This error indicates that the license(s) from the server mailbox was/were not able to
		/// transferred to the customer mailbox during a restore operation.
		/// </summary>
		LicenseCannotBeTransferred						= 457,

		InvalidCallbackHandlerName						= 458,
		MissingWorkflowType								= 459,
		MissingActivityName								= 460,

		/// <summary>
		/// This error indicates that the task metadata is not in the dependent offering to task id list.
		/// </summary>
		MissingOfferingMetadataToTaskMetadataId			= 461,

		/// <summary>
		/// Value 463 is skipped here because it is already taken above. Adding a member in this
		/// spot with value 463 would silently alias it.
		/// </summary>
		MissingTaskMetadataId							= 462,

		/// <summary>
		/// This error indicates that the task cannot run when the task is deleted.
		/// </summary>
		TaskMetadataIdNotFound							= 464,

		/// <summary>
		/// This error indicates that the length of the dependent offering to task id list is not the same
		/// to the length of the dependent task metadata key name list.
		/// </summary>
		DependentOfferingToTaskMetadataIdListLengthLessThanDenepdentTaskMetadataKeyNameListLength	= 465,
		
		/// <summary>
		/// This error indicates that the offering to task metadata is not in the dependent offering to task id list.
		/// </summary>
		OfferingMetadataToTaskMetadataIdNotFound		= 466,

		/// <summary>
		/// This error indicates that the keyname of the dependent task metadata is not consistent with the key name that 
		/// the dependent task metadata task metadata id refers to has in the database.
		/// </summary>
		DependentTaskMetadataNotConsistent				= 467,

		/// <summary>
		/// This error indicates that the execution order of the dependent task data is not less than the one of the current task.
		/// </summary>
		DependentTaskExecutionOrderNotLessThanCurrentTask = 468,

		/// <summary>
		/// Codes 469 to 499 are task-metadata and task-variable validation failures, each naming
		/// one specific rule.
		/// </summary>
		AssociatedEntityOfferingToTaskIdsIsNull			= 469,

		AssociatedEntityTypesIsNull						= 470,

		AssociatedEntityDataNotConsistent				= 471,

		DuplicatedAssociatedEntityTypes					= 472,

		EntityTypeNotFound								= 473,

		TaskDescriptorNotFound							= 474,

		InputPropertyNotFound							= 475,

		DescriptorTypeNotFound							= 476,

		DescriptorTypeNotEqualToEntityType				= 477,

		/// <summary>
		/// This error indicates that the cardinality values for operation input descriptors are not correct.
		/// </summary>
		CardinalityNotConsistent						= 478,

		TaskVariableDescriptorNameEmpty					= 479,

		DuplicatedTaskVariableDescriptorName			= 480,

		TaskFilterValueIsNull							= 481,

		TaskFilterVariableNameNotNull					= 482,

		NoDataInTaskVariableBindings					= 483,

		NoDataInInputDescriptors						= 484,

		InputDescriptorIsNull							= 485,

		InputAllowedOriginTypeNotConsistent				= 486,

		TaskVariableBindingIsNull						= 487,

		TaskDataNameIsEmpty					            = 488,

		TaskVariableBindingVariableNameIsEmpty			= 489,

		TaskVariableUsedBeforeBeingDefined				= 490,

		TaskVariableClassOrTypeNotConsistent			= 491,

		MissingTaskFilterType							= 492,

		TaskFilterValuesAndVariableNameAreBothMissing	= 493,

		TaskVariableNotFound							= 494,

		TaskVariableDescriptorIsNull					= 495,

		AutomationScriptError							= 496,

		AutomationTaskExecutionFailed					= 497,

		ServicePromotingEmailNotExist					= 498,

		ServicePromotingWorkgroupIdNotExist				= 499,
		#region Task variables
		/// <summary>
		/// A complex object defines a variable with the same id as one of its nested properties
		/// </summary>
		TaskVariableAlreadyDefined						= 500,
		/// <summary>
		/// Thrown by task variable binding when unable to find a binding target object in the task 
		/// </summary>
		TaskVariableBindingCannotBeFound				= 501,
		#endregion

		CannotRetrieveTaxInformation					= 502,

		FindDuplicateRequestFailed						= 503,

		/// <summary>
		/// invalid environment type in service def.
		/// </summary>
		InvalidEnvironmentType							= 504,

		/// <summary>
		/// TaskMetadataNotFound (505) and TaskMetadataIdNotFound (464) are separate codes. Do not
		/// merge them.
		/// </summary>
		TaskMetadataNotFound										= 505,

		/// <summary>
		/// This is a general range check. InvalidRetryCount (343) covers the specific case of retry
		/// counts below zero.
		/// </summary>
		ValueMustNotBeNegative										= 506,

		/// <summary>
		/// The task is in use by other tasks.
		/// </summary>
		ForbidTaskDeletionDueToUnsatisfiableInput					= 507,

		/// <summary>
		/// This error indicate that the attribute in relationship has not been defined.
		/// </summary>
		InvalidOrganizationRelationshipAttribute					= 508,

		TicketMustBeScopedToCustomer								= 509,
		
		CloudamizeLicenseMismatch									= 510,

		InvalidTaskInstanceInputVariables							= 511,

		DuplicateTaskVariableBinding								= 512,

		OperationNotAllowedForArchivedCustomer						= 513,

		CompletedTaskInstancesCannotBeReordered						= 514,

		InvalidExecutionOrderForTaskInstanceWithDependingTasks		= 515,

		InvalidExecutionOrderForTaskInstanceWithInput				= 516,

		EntitiesCountExceedMaximumBatchSize							= 517,

		FileCannotDelete											= 518,

		KubernetesAPIError											= 519,

		UnprocessableEntity											= 520,

		InvalidTaskVariableDataCount								= 521,

		InsufficientRemainingCredit									= 522,

		InvalidPropertyBagForTaskVariable							= 523,
		TaskVariableAvailablePropertiesInvalid						= 524,
		
		InvalidFilterTypeForBusinessType							= 525,

		T2tPreMigrationWorflowLimitReached							= 526,

		InvalidGateway												= 527,

		InvalidAutomationExecutionEnvironment						= 528,
		
		SwarmExecutionFailure										= 529,

		InvalidTaskInstanceInputName								= 530,
		#region Parse Error
		/// <summary>
		/// PowerShell parsing process takes too long
		/// </summary>
		AutomationScriptParseTimeout								= 531,

		/// <summary>
		/// Token must be formatted in "$Directive K1=V1;K2=V2;K3=V3;Kn=Vn"
		/// </summary>
		InvalidAutomationScriptParseTokenFormat						= 532,
		
		/// <summary>
		/// Codes 533 to 545 belong to the Parse Error region opened at 531. Their region end marker
		/// is named.
		/// </summary>
		InvalidAutomationScriptParseTokenValue						= 533,
		
		InvalidAutomationScriptDirective							= 534,

		InvalidAutomationScriptDirectiveArgument					= 535,

		MissingRequiredAutomationScriptParseToken					= 536,

		InvalidPowerShellScript										= 537,
		
		DuplicatedInputBindingToken									= 538,
		
		DuplicatedOutputToken										= 539,
		
		DuplicatedTokenField										= 540,

		InvalidInputBindingDataType									= 541,
		
		InvalidOutputVariableType									= 542,
		
		TaskVariableNameTooLong										= 543,

		DuplicatedScriptToken										= 544,

		AutomationScriptParseArgumentLengthExceeded					= 545,
		#endregion Parse Error

		InvalidProductSkuIdForSubscription							= 546,

		CannotUpdateLibraryTask										= 547,
		CannotPromoteRunbookWithWorkgroupLibraryTasks				= 548,

		CannotCreateDraftRunbookFromDraft							= 549,
		CannotPublishNonDraftRunbook								= 550,

		InvalidTaskOutputEntityIds									= 551,

		AggregateAefActivityErrors									= 552,

		CannotUpdateAutomationForNonAutomationTask					= 553,

		FailedCsvStreaming											= 554,

		ContainerNotFound											= 555,

		PaymentProfileMismatch										= 556,

		InvalidAefWorkflowData										= 557,

		InvalidAefActivityData										= 558,

		InvalidCustomerEndUser										= 559,

		InvalidTaskInstanceInputId									= 560,

		CannotDeleteTaskWithRunningAutomation						= 561,
		
		BadSoapRequest												= 562,

		InvalidBindingForTaskInput									= 563,
		
		LibraryTaskNotFound											= 564,

		NoContentFile												= 565,

		FederatedDomain												= 566,

		InvalidMigrationStatus										= 567,

		HybridSettingsIsNull										= 568,

		/// <summary>
		/// Together with AccountDisabled (3), these two codes split a disabled account by cause.
		/// Callers matching only 3 will not see these.
		/// </summary>
		AccountDisabledDelinquent									= 569,

		AccountDisabledSecurity										= 570,

		HybridMailboxNotFound										= 571,

		AssetDeleteFailure											= 572,

		ConnectorTypeCannotBeUpdated								= 573,

		OnlyGSuiteEndpointIsSupported								= 574,

		OnlyGSuiteOffice365EndpointIsSupported						= 575,
		/// <summary>
		/// This is separate from CsvUnknown (222) and reports a limit on parse errors.
		/// </summary>
		TooManyCSVParseErrors										= 576,
		HybridImportCsvInprogress									= 577,

		/// <summary>
		/// Codes 578 and 579 are throttling responses, alongside RateLimitExceeded (244) and
		/// PowerShellThrottling (285).
		/// </summary>
		TooManyAccountResetRequests									= 578,
		TooManyCreditCardAuthorizationRequests						= 579,

		InvalidRequest												= 580,
		InvalidExportEndpointForSharePointBeta						= 581,
		InvalidImportEndpointForGoogleSharedDrive					= 582,
		SharePointToSharepointV2Disabled							= 583,

		InvalidExportEndpointForOneDriveOnline						= 584,

		DeprecatedEndpoint											= 585,
		ApplyingLicenseDisabledWithUnlicensedUserForT2T				= 586,
		SQlConnectionString											= 587,
		TargetUPN													= 588,
		/// <summary>
		/// Codes 589 to 596 come in Export/Import pairs, one for each side of an endpoint pair.
		/// Keep new pairs adjacent.
		/// </summary>
		InvalidModernAuthClientIdExport								= 589,
		InvalidModernAuthClientIdImport								= 590,
		InvalidModernAuthTenantIdExport								= 591,
		InvalidModernAuthTenantIdImport								= 592,

		InvalidModernAuthUsernamePasswordExport						= 593,
		InvalidModernAuthUsernamePasswordImport						= 594,
		InvalidModernAuthCredentialsExport							= 595,
		InvalidModernAuthCredentialsImport							= 596,

		ProjectNameMustBeUnique										= 597,

		UnableToEditMigratedPCHLineItem								= 598,
		/// <summary>
		/// This is the highest assigned value. A trailing comma after the last member is legal in
		/// C#.
		/// </summary>
		ZoneCannotBeUpdatedForPCH									= 599,
	}
}
