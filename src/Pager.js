// Client script of Pager's go-to box: the GO button that Pager writes with ShowGotoBox calls
// PagerGotoUrl(ThisPage, url, boxId). url ends in an empty page value ("list.aspx?Page="), or,
// with PageReWriter, holds {P} where the page number goes.
function PagerGotoUrl(thisPage, url, boxId)
{
  var value = document.getElementById(boxId).value;

  // An empty box, anything but a whole number above 0, or the page already shown goes nowhere.
  if (!/^[0-9]+$/.test(value))
    return;

  var page = parseInt(value, 10);

  if (page < 1 || page == thisPage)
    return;

  location.href = url.indexOf("{P}") >= 0 ? url.split("{P}").join(page) : url + page;
}
