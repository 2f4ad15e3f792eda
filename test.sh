out=$(dotnet run --project src </dev/null)
echo "$out"
case "$out" in
*" started from x64\\ with "*.RenviliaOutprocServiceContainer", "*.RenviliaMailboxScannerContainer"
MailboxScannerService stopped") echo "1 passed, 0 failed" ;;
*) echo "0 passed, 1 failed"; exit 1 ;;
esac
